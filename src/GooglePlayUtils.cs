/*
 * Asks the proxy for the advertising ID, then parses the pipe-separated reply in
 * OnAdvertisingIdLoaded and raises the static ActionAdvertisingIdLoaded event with the result.
 * DontDestroyOnLoad keeps this object alive across scene loads.
 */
using System;
using UnityEngine;


public class GooglePlayUtils : SA_Singleton<GooglePlayUtils> {

	public static Action<GP_AdvertisingIdLoadResult> ActionAdvertisingIdLoaded =  delegate(GP_AdvertisingIdLoadResult obj) {};
	//--------------------------------------
	// INITIALIZE
	//--------------------------------------
	

	void Awake() {
		DontDestroyOnLoad(gameObject);
	}
	
	
	public void GetAdvertisingId() {
		AN_GooglePlayUtilsProxy.GetAdvertisingId();
	}

	//--------------------------------------
	// 	EVENTS
	//--------------------------------------

	private void OnAdvertisingIdLoaded(string data) {
		// The reply is expected as id|flag, for example abc|true. A reply with no pipe throws
		// IndexOutOfRangeException at storeData[1].
		string[] storeData 			 = data.Split("|"[0]);
		
		string across                = storeData[0];
		bool isLimitAdTrackingEnabled = System.Convert.ToBoolean(storeData[1]);
		
		GP_AdvertisingIdLoadResult result;
		
		// An empty id gives a failed result, and the parsed flag is not copied into it.
		if((across != null && across.Length > 0)) {
			result = new GP_AdvertisingIdLoadResult(true);
			result.id = across;
			result.isLimitAdTrackingEnabled = isLimitAdTrackingEnabled;
		} else {
			result = new GP_AdvertisingIdLoadResult(false);
		}
		
		ActionAdvertisingIdLoaded(result);
	}


}
