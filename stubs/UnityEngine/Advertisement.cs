// Stand-in for the engine's ads service (UnityEngine.Advertisements.Advertisement): a plain
// stand-in that prints the start of the service; no ad is fetched or shown.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId)
		{
			Console.WriteLine("Advertisement.Initialize: " + gameId);
		}
	}
}
