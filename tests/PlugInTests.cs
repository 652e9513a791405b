/*
 * Checks that the plug-in callbacks deliver their results once the first scene loads: the
 * advertising-id result, a share result passed to the attached callback, and the ads service start
 * printed with the game id.
 */
using UnityEngine;
using Xunit;

/// <summary>The plug-in parts (J23 to J25).</summary>
public class PlugInTests : GameTest
{
	[Fact]
	public void AdvertisingIdArrivesAndAnEmptyIdFails()
	{
		Load(0);
		GP_AdvertisingIdLoadResult result = null;
		GooglePlayUtils.ActionAdvertisingIdLoaded = loaded => result = loaded;
		Run("GooglePlayUtils.GetAdvertisingId");
		Assert.True(result.succeeded);
		Assert.NotEmpty(result.id);
		Assert.False(result.isLimitAdTrackingEnabled);
		// A message with nothing before the separator replaces the result with a failed one and a
		// null id.
		Run("message GooglePlayUtils OnAdvertisingIdLoaded |True");
		Assert.False(result.succeeded);
		Assert.Null(result.id);
	}

	[Fact]
	public void ShareResultReachesTheAttachedCallback()
	{
		Load(0);
		AN_PlusShareResult result = null;
		Find<AN_PlusShareListener>().AttachBuilderCallback(shared => result = shared);
		Run("message AN_PlusShareListener OnPlusShareCallback true");
		Assert.True(result.succeeded);
		Run("message AN_PlusShareListener OnPlusShareCallback false");
		Assert.False(result.succeeded);
	}

	[Fact]
	public void AdsServiceStartsWithTheGameId()
	{
		Assert.Contains("Advertisement.Initialize: 1234567", Printed(() => Load(0)));
	}
}
