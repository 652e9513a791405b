// Stand-in for the Android plug-in's advertising id and share results (AN_GooglePlayUtilsProxy,
// GP_AdvertisingIdLoadResult, AN_PlusShareResult). The proxy answers as the device does: it sends
// OnAdvertisingIdLoaded to the object named GooglePlayUtils with a new id and the limit-tracking
// flag, as "<id>|False".
using System;
using UnityEngine;

public static class AN_GooglePlayUtilsProxy
{
	public static void GetAdvertisingId()
	{
		string reply = Guid.NewGuid() + "|False";
		Console.WriteLine("Advertising id: " + reply);
		GameObject.Find("GooglePlayUtils").SendMessage("OnAdvertisingIdLoaded", reply);
	}
}

public class GP_AdvertisingIdLoadResult
{
	public readonly bool succeeded;
	public string id;
	public bool isLimitAdTrackingEnabled;

	public GP_AdvertisingIdLoadResult(bool succeeded) { this.succeeded = succeeded; }
}

public class AN_PlusShareResult
{
	public readonly bool succeeded;

	public AN_PlusShareResult(bool succeeded) { this.succeeded = succeeded; }
}
