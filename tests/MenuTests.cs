/*
 * Drives the main menu through text commands and checks what each step leaves behind: the active
 * panel, label text, stored PlayerPrefs, funds, vehicle settings, reported scores and
 * achievements, and printed output. Each test sets PlayerPrefs or a vehicle asset first, then
 * loads level 0, so the menu reads those values as it starts. A command such as
 * MainMenuCSharp.BuyMotorbikeItem 1 names a script method and its argument. Key, mouse and touch
 * commands set input that takes effect on the next frames command.
 */
using System;
using System.Linq;
using SIS;
using UnityEngine;
using Xunit;

/// <summary>The menu's jobs (J1 to J14) and the rules they rest on.</summary>
public class MenuTests : GameTest
{
	/// <summary>
	/// The menu reads these values at start. AudioActive 0 turns sound off, MyMoney 1234 shows as
	/// 1,234, and DistanceValue 2500 shows as 2.50 km, which is metres divided by 1000.
	/// </summary>
	[Fact]
	public void MenuStartRestoresSettingsGrantsVehiclesAndPushesScores()
	{
		PlayerPrefs.SetInt("AudioActive", 0);
		PlayerPrefs.SetInt("MyMoney", 1234);
		PlayerPrefs.SetFloat("DistanceValue", 2500);
		PlayerPrefs.SetInt("AllTimeScore", 150);
		Load(0);
		Assert.True(Menu.panelSettings.soundOff.isOn);
		Assert.Equal(0, AudioListener.volume);
		// The test set none of these keys, yet each reads 1 once the menu has started.
		Assert.All(new[] { "Scrambler", "Racer", "Chopper", "Quad", "Bike2MotorBodyTexture0", "RiderPlayerHelmetTexture0" },
			key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
		Assert.Equal("1,234", Menu.panelTop.scoreText.text);
		Assert.Equal("2.50 km", Menu.panelTop.distanceText.text);
		Assert.Equal("150", Menu.panelGameService.All_Time_Score.text);
		Assert.Equal(150, Manager.scores["LEADERBOARD_ID_ALL_TIME_SCORE"]);
		// A score of 150 is past the 100 tier, so this achievement is reported at start with no
		// button pressed.
		Assert.Contains("ACHIEVEMENT_ID_SCORE_100", Manager.achievements);
	}

	[Fact]
	public void ButtonsAndBackKeyOpenPanelsAndExitQuits()
	{
		Load(0);
		MainMenuCSharp menu = Menu;
		var buttons = new (string, GameObject)[]
		{
			("ClickGarageButton", menu.panelGarage.garagePrefab), ("ClickRideButton", menu.panelMode.ModePanelprefab),
			("ClickGoogleServiceButton", menu.panelGameService.panelServicePrefab), ("ClickRewardsButton", menu.panelRewards),
			("ClickSettingsButton", menu.panelSettings.SettingPanelprefab), ("ClickBackButton", menu.panelMain),
			("ClickShopButton", menu.panelCoin), ("ClickExitNoButton", menu.panelMain),
		};
		foreach ((string button, GameObject panel) in buttons)
		{
			Run("MainMenuCSharp." + button);
			Assert.True(panel.activeSelf, button);
		}
		// Escape is read during a frame and a key down lasts one frame, so each press needs its
		// own frames 1. From the main panel, the first press opens the exit panel and the second
		// goes back.
		Run("key Escape", "frames 1");
		Assert.True(menu.panelExit.activeSelf);
		Run("key Escape", "frames 1");
		Assert.True(menu.panelMain.activeSelf);
		// Escape follows the panel number: with current panel 3 it shows loading, with 7 it shows
		// the garage, and with 8 saved as the last panel it shows statistics.
		Run("MainMenuCSharp.SetCurrentPanel 3", "key Escape", "frames 1");
		Assert.True(menu.panelLoading.LoadingPrefab.activeSelf);
		Run("MainMenuCSharp.SetCurrentPanel 7", "key Escape", "frames 1");
		Assert.True(menu.panelGarage.garagePrefab.activeSelf);
		Run("MainMenuCSharp.SaveLastPanelNumber 8", "key Escape", "frames 1");
		Assert.True(menu.panelGameService.panelServicePrefab.activeSelf);
		Run("MainMenuCSharp.ClickExitYesButton");
		Assert.True(Engine.quitRequested);
	}

	/// <summary>
	/// Previous at the first vehicle stays on the Scrambler. The figures below are its stats at
	/// power level 1, and the next upgrade costs 1000.
	/// </summary>
	[Fact]
	public void GarageShowsEachVehicleAndStopsAtTheEnds()
	{
		Load(0);
		MainMenuCSharp.GaragePanel garage = Menu.panelGarage;
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.ClickPreviousMotorbike");
		Assert.Equal("Scrambler", garage.nameText.text);
		Assert.Equal("Free", garage.priceText.text);
		Assert.False(garage.previousMotorbike.gameObject.activeSelf);
		Assert.Equal("105 /", garage.currentPower.text);
		Assert.Equal(" 125", garage.MaxPower.text);
		Assert.Equal("1000", garage.buyPowerValue.text);
		Assert.Equal("Level 1", garage.CurrentPowerLevel.text);
		Assert.Equal(0.8f, garage.PowerSlider.value, 3);
		Assert.Equal(31, garage.PowerSlider.GetComponent<RectTransform>().sizeDelta.x);
		// From index 0, three presses reach the Quad at index 3. The fourth press finds the end
		// and changes nothing, so MotorChoosed is 3; browsing alone stores this index.
		Run("MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.ClickNextMotorbike");
		Assert.Equal("Quad", garage.nameText.text);
		Assert.Equal("Score: 15000", garage.priceText.text);
		Assert.False(garage.nextMotorbike.gameObject.activeSelf);
		Assert.True(garage.previousMotorbike.gameObject.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("MotorChoosed"));
	}

	[Fact]
	public void BuyingAVehicleSpendsFundsOrOpensTheShopWithTheShortfall()
	{
		PlayerPrefs.SetInt("MyMoney", 25000);
		Load(0);
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.BuyMotorbikeItem 0");
		Assert.Equal("Racer", Menu.panelBuyMotorbikeItem.text);
		Assert.Equal("10000", Menu.panelBuyMotorbikeValue.text);
		Run("MainMenuCSharp.BuyPanelBuy");
		Assert.Equal(15000, Funds);
		Assert.Equal(1, PlayerPrefs.GetInt("MotorChoosed"));
		Assert.True(Menu.panelBuySucces.activeSelf);
		Assert.Equal("15,000", Menu.panelTop.scoreText.text);
		// Funds of 15000 and a shortfall of -5000 mean the third vehicle costs 20000. The shop
		// opens and funds stay unchanged.
		Run("MainMenuCSharp.ClickNextMotorbike", "MainMenuCSharp.BuyMotorbikeItem 0", "MainMenuCSharp.BuyPanelBuy");
		Assert.True(Menu.panelCoin.activeSelf);
		Assert.Equal("-5,000", Menu.shopYouNeedText.text);
		Assert.Equal(15000, Funds);
	}

	/// <summary>
	/// Item 1 is power, 2 is handling and 3 is braking. At 1000 each, 3000 buys all three, and each
	/// level goes from 1 to 2.
	/// </summary>
	[Fact]
	public void UpgradesRaiseLevelStatAndTheVehicleSetting()
	{
		PlayerPrefs.SetInt("MyMoney", 3000);
		Load(0);
		// The setting is read from the registered vehicle asset before the menu loads, so the
		// asserts show that one level writes +2 bikePower, +1 maxSteerAngle and +20 brakePower
		// into that asset.
		BikeControl.BikeSetting setting = Scenes.vehicles[0].GetComponent<BikeControl>().bikeSetting;
		float power = setting.bikePower, brake = setting.brakePower, steer = setting.maxSteerAngle;
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.BuyMotorbikeItem 1");
		Assert.Equal("POWER UPGRADE 1", Menu.panelBuyUpgradeItem.text);
		Run("MainMenuCSharp.BuyPanelBuy", "MainMenuCSharp.BuyMotorbikeItem 2", "MainMenuCSharp.BuyPanelBuy",
			"MainMenuCSharp.BuyMotorbikeItem 3", "MainMenuCSharp.BuyPanelBuy");
		Assert.Equal(0, Funds);
		Assert.Equal(2, PlayerPrefs.GetInt("Scramblerpowerlevel"));
		Assert.Equal(2, PlayerPrefs.GetInt("Scramblerhandlinglevel"));
		Assert.Equal(2, PlayerPrefs.GetInt("Scramblerbrakinglevel"));
		Assert.Equal("110 /", Menu.panelGarage.currentPower.text);
		Assert.Equal(power + 2, setting.bikePower);
		Assert.Equal(steer + 1, setting.maxSteerAngle);
		Assert.Equal(brake + 20, setting.brakePower);
	}

	/// <summary>
	/// Upgrade4 is set on the asset before Load, so the level 4 to 5 upgrade costs 4500 and leaves
	/// 500.
	/// </summary>
	[Fact]
	public void UpgradesStopAtLevelFiveAndAShortfallOpensTheShop()
	{
		PlayerPrefs.SetInt("MyMoney", 5000);
		PlayerPrefs.SetInt("Scramblerpowerlevel", 4);
		Scenes.vehicles[0].GetComponent<MotorbikeGUIDetails>().Upgrade4 = 4500;
		Load(0);
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.BuyMotorbikeItem 1");
		Assert.Equal("4500", Menu.panelBuyUpgradeValue.text);
		Run("MainMenuCSharp.BuyPanelBuy");
		Assert.Equal(5, PlayerPrefs.GetInt("Scramblerpowerlevel"));
		// Level 5 is the top. The price reads MAX, the group fades to 0.3, and item 1 no longer
		// opens the buy panel.
		Assert.Equal("MAX", Menu.panelGarage.buyPowerValue.text);
		Assert.Equal(0.3f, Menu.panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha);
		Run("MainMenuCSharp.BuyMotorbikeItem 1");
		Assert.False(Menu.panelBuyUpgrade.activeSelf);
		// Handling at level 1 costs 1000, so 500 leaves a shortfall of -500 and the level stays 1.
		Run("MainMenuCSharp.BuyMotorbikeItem 2", "MainMenuCSharp.BuyPanelBuy");
		Assert.True(Menu.panelCoin.activeSelf);
		Assert.Equal("-500", Menu.shopYouNeedText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Scramblerhandlinglevel"));
	}

	[Fact]
	public void SkinsAreUsedOnlyWhenOwnedAndBoughtSkinsAreEquipped()
	{
		PlayerPrefs.SetInt("MyMoney", 1500);
		Load(0);
		MotorbikeGUIDetails bike = Scenes.vehicles[0].GetComponent<MotorbikeGUIDetails>();
		MainMenuCSharp.CustomizePanel customize = Menu.panelCustomize;
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.SetCurrentPanel 7", "MainMenuCSharp.SelectCustomizeMode 1",
			"MainMenuCSharp.ChangeCustomizeBodyTexture 1", "MainMenuCSharp.UseTextureButton");
		// Skin 1 is not owned, so Use opens the buy panel and the current skin stays 0.
		Assert.True(customize.buyPanel.activeSelf);
		Assert.True(customize.lockImage1.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Bike0currentMotorBodyTexture"));
		Run("MainMenuCSharp.BuyTexturePanel");
		Assert.Equal("MOTOR SKIN", Menu.panelBuyTextureItem.text);
		Assert.Equal("1000", Menu.panelBuyTextureValue.text);
		// Paying 1000 leaves 500. Skin 1 becomes owned and current, and its texture goes onto the
		// body material.
		Run("MainMenuCSharp.BuyTextureButton");
		Assert.Equal(500, Funds);
		Assert.Equal(1, PlayerPrefs.GetInt("Bike0MotorBodyTexture1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Bike0currentMotorBodyTexture"));
		Assert.Same(bike.bodytextures[1].bodyTexture, bike.bodymaterial.mainTexture);
		Assert.True(Menu.panelBuySucces.activeSelf);
		// Skin 0 is already owned, so Use makes it current with no purchase.
		Run("MainMenuCSharp.SetSuccesPaymentPanel", "MainMenuCSharp.ChangeCustomizeBodyTexture 0");
		Assert.True(customize.itsYoursPanel.activeSelf);
		Run("MainMenuCSharp.UseTextureButton");
		Assert.True(customize.activePanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Bike0currentMotorBodyTexture"));
		// With 500 left, a shortfall of 1500 means skin 2 costs 2000. Going back restores the
		// customize panel and the current skin's texture.
		Run("MainMenuCSharp.ChangeCustomizeBodyTexture 2", "MainMenuCSharp.BuyTextureButton");
		Assert.True(Menu.panelCoin.activeSelf);
		Assert.Equal("-1,500", Menu.shopYouNeedText.text);
		Run("MainMenuCSharp.ClickBuyTextureBackButton");
		Assert.True(customize.CustomizePanelprefab.activeSelf);
		Assert.Same(bike.bodytextures[0].bodyTexture, bike.bodymaterial.mainTexture);
	}

	/// <summary>
	/// SelectCurrentMode 4 stores GameMode 5, one more than its argument. ClickChoice 1 then shows
	/// the banner, fills the loading texts and loads level 1.
	/// </summary>
	[Fact]
	public void ChosenModeIsStoredAndTheChoiceLoadsTheRide()
	{
		Load(0);
		MainMenuCSharp menu = Menu;
		Run("MainMenuCSharp.ClickRideButton", "MainMenuCSharp.SelectCurrentMode 4");
		Assert.Equal(5, PlayerPrefs.GetInt("GameMode"));
		Assert.True(menu.panelMode.Derby.isOn);
		Assert.True(menu.panelMode.PanelBottomDerby.activeSelf);
		string printed = Printed(() => Run("MainMenuCSharp.ClickChoice 1"));
		Assert.Contains("Ad banner shown at UpperCenter", printed);
		Assert.Equal("Derby Mode", menu.panelLoading.ModeText.text);
		Assert.Equal("LOADING...", menu.panelLoading.LoadingText.text);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void RemovedAdsShowNoBanner()
	{
		DBManager.purchased.Add("remove_ads");
		Load(0);
		Assert.DoesNotContain("Ad banner", Printed(() => Run("MainMenuCSharp.ClickChoice 1")));
	}

	[Fact]
	public void SettingsAreSavedAndEraseAndResetStartAnew()
	{
		Load(0);
		Run("MainMenuCSharp.DisableSoundButton", "MainMenuCSharp.DisableMusicButton", "MainMenuCSharp.SetTiltControl", "MainMenuCSharp.QualitySetting 3");
		Assert.Equal(0, AudioListener.volume);
		// The default of 1 keeps a missing key from passing as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("AudioActive", 1));
		Assert.True(Menu.GetComponent<AudioSource>().mute);
		Assert.Equal(0, PlayerPrefs.GetInt("MusicActive", 1));
		Assert.Equal(1, PlayerPrefs.GetInt("ControlMode"));
		Assert.True(Menu.panelSettings.tiltControl.isOn);
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Assert.True(Menu.panelSettings.qualityUltra.isOn);
		BikeControl.BikeSetting bike = Scenes.vehicles[0].GetComponent<BikeControl>().bikeSetting;
		CarControl.CarSetting quad = Scenes.vehicles[3].GetComponent<CarControl>().carSetting;
		// The quad's carPower resets to the field named MinBikePower, as the asserts show.
		bike.bikePower = quad.carPower = quad.maxSteerAngle = 99;
		Run("MainMenuCSharp.ResetMotorbikePrefabs");
		Assert.Equal(bike.MinBikePower, bike.bikePower);
		Assert.Equal(quad.MinBikePower, quad.carPower);
		Assert.Equal(quad.MinMaxSteerAngle, quad.maxSteerAngle);
		// EraseSave builds a new menu, so Menu now finds another object. The 700 set before it
		// reads 0, and Scrambler is 1 again.
		MainMenuCSharp before = Menu;
		PlayerPrefs.SetInt("MyMoney", 700);
		Run("MainMenuCSharp.EraseSave");
		Assert.NotSame(before, Menu);
		Assert.Equal(0, Funds);
		Assert.Equal(1, PlayerPrefs.GetInt("Scrambler"));
	}

	[Fact]
	public void ShopShowsTheShortfallUntilItIsCoveredAndGoesBack()
	{
		PlayerPrefs.SetInt("MyMoney", 800);
		Load(0);
		Run("MainMenuCSharp.ClickShopButton");
		Assert.True(Menu.panelCoin.activeSelf);
		Assert.False(Menu.shopYouNeedText.gameObject.activeSelf);
		Assert.Equal("800", Menu.shopYouHaveText.text);
		Run("MainMenuCSharp.ClickShopBackButton");
		Assert.True(Menu.panelMain.activeSelf);
		// With 800, the 1000 upgrade opens the shop showing the shortfall. Adding 100 still falls
		// short, while 500 more covers it and hides the line. Going back returns to the upgrade's
		// buy panel.
		Run("MainMenuCSharp.ClickGarageButton", "MainMenuCSharp.BuyMotorbikeItem 1", "MainMenuCSharp.BuyPanelBuy", "MainMenuCSharp.BuyShopItem 100");
		Assert.True(Menu.shopYouNeedText.gameObject.activeSelf);
		Run("MainMenuCSharp.BuyShopItem 500");
		Assert.False(Menu.shopYouNeedText.gameObject.activeSelf);
		Run("MainMenuCSharp.ClickShopBackButton");
		Assert.True(Menu.panelBuyUpgrade.activeSelf);
	}

	/// <summary>
	/// The player starts signed in under the system user name. TrafficHit 7 goes to the leaderboard
	/// as 700 and earns the 5-hit achievement.
	/// </summary>
	[Fact]
	public void StatisticsShowTotalsAndTheSignedInPlayer()
	{
		PlayerPrefs.SetInt("TrafficHit", 7);
		PlayerPrefs.SetFloat("DistanceValue", 12500);
		Load(0);
		MainMenuCSharp.StatisticsPanel statistics = Menu.panelGameService;
		Run("MainMenuCSharp.ClickGoogleServiceButton");
		Assert.Equal("12.50 km", statistics.All_Time_Distance.text);
		Assert.Equal("7", statistics.Traffic_Hit_Value.text);
		Assert.Equal(Environment.UserName, statistics.PlayerText.text);
		Assert.False(statistics.SignInButton.activeSelf);
		Run("MainMenuCSharp.SignOut");
		Assert.Equal("Unknown", statistics.PlayerText.text);
		Assert.True(statistics.SignInButton.activeSelf);
		Assert.Same(statistics.playerIconDefault, statistics.playerIconImage.overrideSprite.texture);
		Run("MainMenuCSharp.SignIn");
		Assert.Equal(Environment.UserName, statistics.PlayerText.text);
		Assert.Same(Manager.player.icon, statistics.playerIconImage.overrideSprite.texture);
		Assert.Contains("LEADERBOARD_ID_TRAFFIC_SCORE: 700", Printed(() => Run("MainMenuCSharp.ClickLeaderBoardButton")));
		Assert.Contains("ACHIEVEMENT_ID_TRAFFIC_5", Printed(() => Run("MainMenuCSharp.ClickAchievementButton")));
	}

	[Fact]
	public void LeaderboardsGetWholeKilometresAndAchievementsEveryTierReached()
	{
		PlayerPrefs.SetFloat("DistanceValue", 2999);
		PlayerPrefs.SetFloat("FreeRideDistance", 999);
		PlayerPrefs.SetInt("AllTimeScore", 5000);
		Load(0);
		// Leaderboards take whole kilometres, rounded down: 2999 m gives 2, and 999 m would give
		// 0, so no entry is made.
		Assert.Equal(2, Manager.scores["LEADERBOARD_ID_DISTANCE"]);
		Assert.False(Manager.scores.ContainsKey("LEADERBOARD_ID_FREERIDE_DISTANCE"));
		// Comparing the whole list means a score of 5000 earns exactly these three achievements,
		// in this order.
		Assert.Equal(new[] { "ACHIEVEMENT_ID_SCORE_100", "ACHIEVEMENT_ID_SCORE_2000", "ACHIEVEMENT_ID_SCORE_5000" }, Manager.achievements);
	}

	[Fact]
	public void LinksOpenTheStoreAndThePrivacyPolicy()
	{
		Load(0);
		string printed = Printed(() => Run("MainMenuCSharp.ClickMoreButton", "MainMenuCSharp.OpenPrivacyPolicy"));
		Assert.Contains("OpenURL: market://search?q=pub:ExampleStudio", printed);
		Assert.Contains("PrivacyPolicy", printed);
	}

	/// <summary>
	/// Each reward pays 5000 to funds and to AllTimeScore once, then disables its own button. Five
	/// rewards make 25000.
	/// </summary>
	[Fact]
	public void EachRewardPaysOnceAndDeleteAllClearsThem()
	{
		Load(0);
		Run("MainMenuCSharp.ClickRewardsButton", "RewardItems.Reward_Facebook");
		RewardItems rewards = Find<RewardItems>();
		Assert.Equal(5000, Funds);
		Assert.Equal(5000, PlayerPrefs.GetInt("AllTimeScore"));
		Assert.False(rewards.Button_Facebook.interactable);
		Assert.True(rewards.Button_Twitter.interactable);
		Run("RewardItems.Reward_Developer_Site", "RewardItems.Reward_Youtube", "RewardItems.Reward_Twitter", "RewardItems.Reward_Rate");
		Assert.Equal(25000, Funds);
		// After the reload, Rate stays disabled, and no rate dialog appears even though this is
		// the second load.
		Load(0);
		Run("MainMenuCSharp.ClickRewardsButton");
		rewards = Find<RewardItems>();
		Assert.False(rewards.Button_Rate.interactable);
		Assert.Null(GameObject.Find("RateDialog"));
		Run("RewardItems.DeleteALL");
		Assert.True(rewards.Button_Facebook.interactable);
		Assert.Equal(0, Funds);
	}

	[Fact]
	public void RateDialogComesFromTheSecondLoadAndReturnsAfterNoOrLater()
	{
		Load(0);
		Assert.Null(GameObject.Find("RateDialog"));
		Load(0);
		Assert.NotNull(GameObject.Find("RateDialog"));
		Run("RateDialog.ClickNo");
		Assert.Null(GameObject.Find("RateDialog"));
		// Once RateNumber is 8, the next load shows no dialog and the one after does.
		PlayerPrefs.SetInt("RateNumber", 8);
		Load(0);
		Assert.Null(GameObject.Find("RateDialog"));
		Load(0);
		Assert.NotNull(GameObject.Find("RateDialog"));
		// After Remind me later, the second load that follows shows no dialog and the third brings
		// it back. Yes pays 5000 and ends it.
		Run("RateDialog.ClickRemindMeLater");
		Load(0);
		Load(0);
		Assert.Null(GameObject.Find("RateDialog"));
		Load(0);
		Assert.NotNull(GameObject.Find("RateDialog"));
		Assert.Contains("market://details?id=com.example.motorbike", Printed(() => Run("RateDialog.ClickYes")));
		Assert.Equal(5000, Funds);
		Load(0);
		Assert.Null(GameObject.Find("RateDialog"));
	}

	[Fact]
	public void ShowroomSpinsIdleAndFollowsADrag()
	{
		Load(0);
		Transform model = Menu.motorbikeModels[0].transform;
		Transform camera = Camera.main.transform;
		// Five idle frames turn the model and the camera a little, between 0.001 and 1 degree.
		Run("frames 5");
		Assert.InRange(model.eulerAngles.y, 0.001f, 1);
		Assert.InRange(camera.eulerAngles.y, 0.001f, 1);
		// The drag turns the model backwards. eulerAngles wraps into the range 0 to 360, so -5
		// degrees reads 355.
		Run("RotateCollect.SetAreaTouchValue true", "mouse 10", "frames 1");
		Assert.InRange(model.eulerAngles.y, 300, 359);
		Run("CameraAround.SetAreaTouchValue true", "touch -2", "frames 1");
		Assert.InRange(camera.eulerAngles.y, 180, 360);
	}
}
