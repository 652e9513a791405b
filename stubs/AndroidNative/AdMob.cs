// Stand-in for the Android plug-in's ad classes (AndroidAdMobBanner, AndroidAdMobInterstitial):
// a plain ads stand-in that prints what it would show.
using System;
using UnityEngine;

public class AndroidAdMobBanner
{
	private static readonly AndroidAdMobBanner instance = new AndroidAdMobBanner();

	public static AndroidAdMobBanner GetInstance() { return instance; }

	public void ChangePost(TextAnchor anchor)
	{
		Console.WriteLine("Ad banner shown at " + anchor);
	}
}

public class AndroidAdMobInterstitial
{
	private static readonly AndroidAdMobInterstitial instance = new AndroidAdMobInterstitial();

	public static AndroidAdMobInterstitial GetInstance() { return instance; }

	public void ShowVideoNotRewarded()
	{
		Console.WriteLine("Interstitial ad shown");
	}
}
