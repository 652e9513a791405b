using UnityEngine;
using UnityEngine.UI;

public class GameManager: MonoBehaviour {

	//game object for skid marks 
	public GameObject skidmarks_obj;

	//target game object that contains the hero
	[HideInInspector]
	public GameObject target;

	//list of motorbikes 
	public GameObject[] motorbikes;

	private int currentBike;
	private GameObject startPosition;

	private BikeControl BikeScript;
	private CarControl QuadScript;
	public TachoMeter tachometer;
	private int gearst;
	private float speed;

	//class for settings GUI panel 
	public PausePanel panelPause;

	//class for loading GUI panel
	public LoadingPanel loadingPanel;

	//class for fuel GUI panel
	public FuelPanel fuelpanel;

	//Choosed control mode 
	private int controlMode;

	//Button controller game object 
	public GameObject ButtonController;

	//Acceleration controller game object
	public GameObject AccelerationController;

	//Game canvas object 
	public GameObject GameCanvas;

	//saved package name
	private string packageName;

	//saved developer name
	private string developerName;

	//public static value for counting of SavedData 
	[HideInInspector]
	public static int FreerideSmokeCount;

	//public static value for counting of SavedData 
	[HideInInspector]
	public static int TrafficHitCount;

	//public static value for counting of SavedData 
	[HideInInspector]
	public static int CollectCount;

	//public static value for counting of SavedData 
	[HideInInspector]
	public static int TrialCount;

	//public static value for counting of SavedData 
	[HideInInspector]
	public static int DerbyHitCount;

	//distance value of gameplay 
	private float distance = 0f;

	//private var for distance counting 
	private Vector3 lastVector;

	//Freeride Game Objects and scores 
	public GameObject freerideMode;

	//Traffic Game Objects and scores 
	public GameObject trafficMode;
	/// <summary>
	/// Static so other scripts can add points without a reference to this manager. The values are
	/// reset in Init.
	/// </summary>
	public static int trafficScore = 0;

	//Collect Game Objects and scores 
	public GameObject collectMode;
	public static int coinScore = 0;

	//Trial Game Objects and scores 
	public GameObject trialMode;
	public static int trialScore = 0;

	//Derby Game Objects and scores 
	public GameObject derbyMode;
	public static int derbyScore = 0;

	//Runtime defined local variables and game objects 
	public Text scoreValueTemp;

	public Text modeTextTemp;

	public Text distanceValueTemp;

	public static int reward = 0;

	public static int currentSumScore = 0;

	private float thisAngle = -150.0f;	

	void Awake () {

		// Init must run before SetSettingPanelDefaultValues, because the control-mode setters
		// dereference target and the bike or quad script that Init assigns.
		Init ();
		SetSettingPanelDefaultValues ();
		//Disable in game sounds , because of the music 
		AudioListener.volume = 0f;
	}

	/// <summary>
	/// Time starts frozen so the vehicle and physics wait behind the loading panel until GameStart
	/// runs from the tap-to-start button.
	/// </summary>
	void Start () {
		//Call method for GUI visibility 
		TurnOffGUI ();

		//Game time scale is zero ( GAME IS PAUSED ) 
		Time.timeScale = 0f;
	}

	//Initialize all gameObjects and values 
	private void Init() {
		//setting all value 
		coinScore = 0;
		trafficScore = 0;
		trialScore = 0;
		derbyScore = 0;

		FreerideSmokeCount = 0;
		TrafficHitCount = 0;
		CollectCount = 0;
		TrialCount = 0;
		DerbyHitCount = 0;

		reward = 0;

		//get choosed bike
		currentBike = PlayerPrefs.GetInt ("MotorChoosed", 0);

		//Get controlMode
		controlMode = PlayerPrefs.GetInt ("ControlMode", 0);

		//find the start  postion
		startPosition = GameObject.FindGameObjectWithTag ("StartPosition");


		//instantiate and save the choosed bike
		target = (GameObject)Instantiate (motorbikes[currentBike], startPosition.transform.position, startPosition.transform.rotation);

		// Only one of QuadScript and BikeScript is ever assigned. Every method that touches them
		// checks isQuad again to pick the one that is set.
		if (target.GetComponent<MotorbikeGUIDetails> ().isQuad) {
			QuadScript = target.GetComponent<CarControl> ();
		}
		else {
			BikeScript = target.GetComponent<BikeControl> ();
		}

		//assign choosed bike to bikeCamera
		Camera.main.GetComponent<BikeCamera>().target = target.transform;

		// determine curren control for visibility 
		if (controlMode == 0) {
			//set visibility of buttons
			ButtonController.SetActive(true);
			AccelerationController.SetActive(false);
		}
		else {
			//set visibility of buttons
			ButtonController.SetActive(false);
			AccelerationController.SetActive(true);
		}

		//===============================================
		//====LISTEN ACTIONS FOR PAUSE PANEL ===========
		

		//close panelPause from start , and GUI close
		panelPause.pausePrefab.SetActive(false);

		//Unity store package name 
		if (PlayerPrefs.HasKey ("packagename"))
			packageName = PlayerPrefs.GetString ("packagename");

		//Unity store developer name 
		if (PlayerPrefs.HasKey ("developername"))
			developerName = PlayerPrefs.GetString ("developername");

		//close fuel panel from start
		fuelpanel.fueldialog.SetActive (false);


		//assign startposition to vector for distance 
		lastVector = startPosition.transform.position;

		//check qualitysettings . if quality value is high 
		int datasettings = PlayerPrefs.GetInt ("QualitySettings", 1);
		// Skid marks are enabled only when the saved quality level is exactly 3. Any other value,
		// including the default of 1, turns them off.
		if (datasettings == 3) {

			skidmarks_obj.SetActive (true);	
		}
		else {
			skidmarks_obj.SetActive (false);
		}

		//-----------------------------------------------
		//------------- GAME MODE PART  -----------------
		//-----------------------------------------------

		//get game mode from prefs  
		int modity = PlayerPrefs.GetInt ("GameMode", 1);

		//set loadingPanel with choosed value
		SetLoadingPanel (modity);

		// Only modes 1 to 5 are handled. Any other stored value leaves the mode objects as they
		// are in the scene and leaves modeTextTemp unchanged.
		switch (modity) {

		case 1: //Mode --> Freeride

			freerideMode.SetActive (true);
			trafficMode.SetActive (false);
			collectMode.SetActive (false);
			trialMode.SetActive (false);
			derbyMode.SetActive (false);

			modeTextTemp.text = "Freeride Mode";

			break;

		case 2: //Mode --> Traffic

			// Only traffic mode turns on the AI vehicle spawner on the player's vehicle.
			target.GetComponent<CreateAIVehicle> ().enabled = true;

			freerideMode.SetActive (false);
			trafficMode.SetActive (true);
			collectMode.SetActive (false);
			trialMode.SetActive (false);
			derbyMode.SetActive (false);

			modeTextTemp.text = "Traffic Mode";


			break;

		case 3: //Mode --> Collect coin

			freerideMode.SetActive (false);
			trafficMode.SetActive (false);
			collectMode.SetActive (true);
			trialMode.SetActive (false);
			derbyMode.SetActive (false);

			modeTextTemp.text = "Collect Mode";

			break;

		case 4: //Mode --> Trial

			freerideMode.SetActive (false);
			trafficMode.SetActive (false);
			collectMode.SetActive (false);
			trialMode.SetActive (true);
			derbyMode.SetActive (false);

			modeTextTemp.text = "Trial Mode";

			break;

		case 5: //Mode --> Derby

			freerideMode.SetActive (false);
			trafficMode.SetActive (false);
			collectMode.SetActive (false);
			trialMode.SetActive (false);
			derbyMode.SetActive (true);

			modeTextTemp.text = "Derby Mode";

			break;
		}
		//-----------------------------------------------
		//---------- GAME MODE PART END  ----------------
		//-----------------------------------------------


	}


	#region Updates

	//listen gui and player behaviors
	void FixedUpdate() {
		//calculate and set text distanceValue on gui
		distanceValueTemp.text = (distance / 1000).ToString ("F2") + " km";

		// Score is whole metres divided by 50, plus every mode score and the reward. The cast
		// binds to distance before the division, so this is integer division: 1234.7 m gives 1234
		// / 50 = 24, and with coinScore 100 the total is 124.
		currentSumScore = (int)distance / 50 + (derbyScore + trialScore + trafficScore + coinScore + reward);

		scoreValueTemp.text = currentSumScore.ToString ("F0");


		//calculate nitro bar and other details
		if (target.GetComponent<MotorbikeGUIDetails> ().isQuad) {
			// Maps engine RPM to a needle angle: 3000 rpm gives 150 - 180 = -30, 6000 rpm gives
			// 120, and 0 rpm gives -180, which the clamp raises to -150.
			thisAngle = QuadScript.motorRPM / 20 - 180;
			thisAngle = Mathf.Clamp (thisAngle, -150f, 150f);
			gearst = QuadScript.currentGear;
			speed = QuadScript.speed;


			tachometer.nitroPower.value = QuadScript.powerShift;

		}
		else {

			// Same RPM-to-angle mapping as the quad branch, so both vehicle types sweep the same
			// needle range of -150 to 150.
			thisAngle = BikeScript.motorRPM / 20 - 180;
			thisAngle = Mathf.Clamp (thisAngle, -150f, 150f);
			gearst = BikeScript.currentGear;
			speed = BikeScript.speed;


			tachometer.nitroPower.value = BikeScript.powerShift;

		}

		//check gear and text R
		if (gearst > 0 && speed > 1) {

			//set color and text gearst
			tachometer.GearText.color = Color.white;
			tachometer.GearText.text = "" + gearst;	

		}
		else if (speed > 1) {
			tachometer.GearText.color = Color.red;
			tachometer.GearText.text = "R";
		}
		else {

			//set color and text gearst
			tachometer.GearText.color = loadingPanel.greenTemp;
			tachometer.GearText.text = "N";
		}


		//assign to speed value to speedText
		tachometer.SpeedText.text = "" + (int)speed;

		//create speed needle with speed value 
		tachometer.speedNeedle.rectTransform.rotation = Quaternion.Lerp(tachometer.speedNeedle.rectTransform.rotation, Quaternion.Euler(0.0f, 0.0f, -thisAngle), Time.deltaTime * 10f);


		//calculate total distance when game start
		CalculateDistance(target.transform.position);


	}

	//listen gui and player behaviors 
	void Update() {

		//Player click android back button  GAME IS PAUSED 
		if (Input.GetKeyDown (KeyCode.Escape)) {
			GamePause();
		}

	}


	#endregion Updates

	#region LoadingPanel

	//set LoadingPanel with game mode information 
	public void SetLoadingPanel(int mode) {

		loadingPanel.LoadingPrefab.SetActive (true);

		// Mode 0 is the plain loading screen used on exit. Modes 1 to 5 read missionSprites[0] to
		// [4], so the array needs at least five entries.
		switch (mode) {

		case 0: //Normal 
			
			loadingPanel.TipsText.text = "";
			loadingPanel.LoadingText.color = loadingPanel.blueTemp;
			loadingPanel.LoadingText.text = "LOADING...";
			loadingPanel.ModeText.text = "";
			loadingPanel.MissionImage2.SetActive (false);
			loadingPanel.MissionText2.SetActive (false);
			loadingPanel.MissionImage.SetActive (false);
			loadingPanel.TapToStartButton.SetActive (false);

			break;

		case 1: //Freeride Mode 

			loadingPanel.TipsText.text = "";
			loadingPanel.LoadingText.color = loadingPanel.greenTemp;
			loadingPanel.LoadingText.text = "TAP TO START";
			loadingPanel.ModeText.text = "Freeride Mode";
			loadingPanel.MissionImage.SetActive (true);
			loadingPanel.MissionImage.GetComponent<Image> ().sprite = loadingPanel.missionSprites [0] as Sprite;
			loadingPanel.MissionImage2.SetActive (true);
			loadingPanel.MissionText2.SetActive (true);
			loadingPanel.TapToStartButton.SetActive (true);
			// Tips text is cleared at the start of each case and then replaced, so a mode switch
			// never leaves the previous mode's tips showing.
			loadingPanel.TipsText.text = "• Found the 5 hidden place in the world" +
				"\n• Collect the object and get 500 coin" + 
				"\n• Ride as long as you can to get coin" +
				"\n• Be the fastest int the world";

			break;

		case 2: //Traffic
			
			loadingPanel.TipsText.text = "";
			loadingPanel.LoadingText.color = loadingPanel.greenTemp;
			loadingPanel.LoadingText.text = "TAP TO START";
			loadingPanel.ModeText.text = "Traffic Mode";
			loadingPanel.MissionImage.SetActive (true);
			loadingPanel.MissionImage.GetComponent<Image> ().sprite = loadingPanel.missionSprites [1] as Sprite;
			loadingPanel.MissionImage2.SetActive (true);
			loadingPanel.MissionText2.SetActive (true);
			loadingPanel.TapToStartButton.SetActive (true);
			loadingPanel.TipsText.text = "• Found the traffic int the world" +
				"\n• Try to damage the traffic vehicle" +
				"\n• Ride as long as you can to get coin" +
				"\n• Be the fastest int the world";

			break;

		case 3: //Collect

			loadingPanel.TipsText.text = "";
			loadingPanel.LoadingText.color = loadingPanel.greenTemp;
			loadingPanel.LoadingText.text = "TAP TO START";
			loadingPanel.ModeText.text = "Collect Mode";
			loadingPanel.MissionImage.SetActive (true);
			loadingPanel.MissionImage.GetComponent<Image> ().sprite = loadingPanel.missionSprites [2] as Sprite;
			loadingPanel.MissionImage2.SetActive (true);
			loadingPanel.MissionText2.SetActive (true);
			loadingPanel.TapToStartButton.SetActive (true);
			loadingPanel.TipsText.text = "• Found the hidden coins in the world" +
				"\n• Collect the coins and get 100 coin" + 
				"\n• Ride as long as you can to get coin" +
				"\n• Be the fastest int the world";

			break;

		case 4: //Trial Mode

			loadingPanel.TipsText.text = "";
			loadingPanel.LoadingText.color = loadingPanel.greenTemp;
			loadingPanel.LoadingText.text = "TAP TO START";
			loadingPanel.ModeText.text = "Trial Mode";
			loadingPanel.MissionImage.SetActive (true);
			loadingPanel.MissionImage.GetComponent<Image> ().sprite = loadingPanel.missionSprites [3] as Sprite;
			loadingPanel.MissionImage2.SetActive (true);
			loadingPanel.MissionText2.SetActive (true);
			loadingPanel.TapToStartButton.SetActive (true);
			loadingPanel.TipsText.text = "• Found the trial objects in the world" +
				"\n• Collect the coins and get 500 coin for them" +
				"\n• Ride as long as you can to get coin" +
				"\n• Be the fastest int the world";

			break;

		case 5: //Derby

			loadingPanel.TipsText.text = "";
			loadingPanel.LoadingText.color = loadingPanel.greenTemp;
			loadingPanel.LoadingText.text = "TAP TO START";
			loadingPanel.ModeText.text = "Derby Mode";
			loadingPanel.MissionImage.SetActive (true);
			loadingPanel.MissionImage.GetComponent<Image> ().sprite = loadingPanel.missionSprites [4] as Sprite;
			loadingPanel.MissionImage2.SetActive (true);
			loadingPanel.MissionText2.SetActive (true);
			loadingPanel.TapToStartButton.SetActive (true);
			loadingPanel.TipsText.text = "• Found the other cars in the world" +
				"\n• Be carefull they attack you" +
				"\n• Damage the derby vehicle to get 100 coin" +
				"\n• Ride as long as you can to get coin" +
				"\n• Be the fastest int the world";

			break;
		}
	}


	#endregion LoadingPanel

	#region BikeCamera causePause 

	//BikeCamera cause pause , and CameraCollider does not work 
	public void BikeCamera(bool cameraSwitch) {

		// Forwards the flag to the camera component on the main camera. A scene without one fails
		// here.
		Camera.main.GetComponent<BikeCamera> ().IsCameraSwitch = cameraSwitch;

	}

	#endregion BikeCamera causePause 



	public void ClickShop() {
	}


	#region SettingPanel

	//Set default value on pause panel settings 
	public void SetSettingPanelDefaultValues() {

		//get last settings data 
		int lastDatasActive = PlayerPrefs.GetInt ("AudioActive", 0);
		// The saved flag is 0 or 1 and is used directly as the listener volume. Awake then forces
		// the volume to 0 after this call, so sound stays off until GameStart or GameResume
		// restores it.
		AudioListener.volume = lastDatasActive;

		//set panel options active or not 
		if (lastDatasActive == 1) {
			EnableSoundButton ();
		}
		else {
			DisableSoundButton ();
		}

		//Music
		int lastDatasMusic = PlayerPrefs.GetInt ("MusicActive", 0);
		if (lastDatasMusic == 1) {
			EnableMusicButton ();
		}
		else {
			DisableMusicButton ();
		}

		//Control Mode
		int lastCurrentControlMode = PlayerPrefs.GetInt ("ControlMode", 0);
		if (lastCurrentControlMode == 0) {
			SetSimpleControl();
		}
		else {
			SetTiltControl();
		}
	}


	//code for enabling SOUND 
	public void EnableSoundButton() {
		
		PlayerPrefs.SetInt ("AudioActive", 1);

		panelPause.soundOn.isOn = true;
		panelPause.soundOff.isOn = false;

		panelPause.soundOn.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.white;
		panelPause.soundOff.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.black;

	}


	//disable sound button , normal image on
	public void DisableSoundButton() {
		
		PlayerPrefs.SetInt ("AudioActive", 0);

		panelPause.soundOn.isOn = false;
		panelPause.soundOff.isOn = true;

		panelPause.soundOn.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.black;
		panelPause.soundOff.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.white;

	}

	
	//Music Settings 
	public void EnableMusicButton() {
		
		// Music is the main camera's AudioSource and is muted separately from
		// AudioListener.volume, so turning sound off does not silence music.
		Camera.main.GetComponent<AudioSource>().mute = false;
		PlayerPrefs.SetInt ("MusicActive", 1);

		panelPause.musicOn.isOn = true;
		panelPause.musicOff.isOn = false;


		panelPause.musicOn.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.white;
		panelPause.musicOff.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.black;

	}


	public void DisableMusicButton() {
		
		Camera.main.GetComponent<AudioSource>().mute = true;
		PlayerPrefs.SetInt ("MusicActive", 0);

		panelPause.musicOn.isOn = false;
		panelPause.musicOff.isOn = true;


		panelPause.musicOn.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.black;
		panelPause.musicOff.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.white;

	}


	//SETTING CONTROL MODE   
	public void SetTiltControl() {
		
		PlayerPrefs.SetInt ("ControlMode", 1);

		// Stores the choice first so TurnOnGUI, which rereads ControlMode, shows the matching
		// controller on the next resume.
		if (target.GetComponent<MotorbikeGUIDetails> ().isQuad) {
			QuadScript.MobileControl = 1;
		}
		else {
			BikeScript.MobileControl = 1;
		}

		panelPause.simpleControl.isOn = false;
		panelPause.tiltControl.isOn = true;


		panelPause.tiltControl.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.white;
		panelPause.simpleControl.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.black;
	}


	public void SetSimpleControl() {
		
		PlayerPrefs.SetInt ("ControlMode", 0);

		if (target.GetComponent<MotorbikeGUIDetails> ().isQuad) {
			QuadScript.MobileControl = 0;
		}
		else {
			BikeScript.MobileControl = 0;
		}

		panelPause.simpleControl.isOn = true;
		panelPause.tiltControl.isOn = false;	

		panelPause.tiltControl.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.black;
		panelPause.simpleControl.transform.FindChild("Label").gameObject.GetComponent<Text> ().color = Color.white;
	}


	//PAUSE THE GAME 
	public void GamePause() {
		//Disable in game sounds , because of the music 
		AudioListener.volume = 0f;
		Time.timeScale = 0f;
		panelPause.pausePrefab.SetActive (true);

		// The double-coins label is shown only to buyers, which matches the doubled payout in
		// SaveAllValue.
		if (SIS.DBManager.isPurchased ("double_coins")) {
			panelPause.doubleText.gameObject.SetActive (true);
		}
		else {	
			panelPause.doubleText.gameObject.SetActive (false);
		}

		TurnOffGUI ();

		// Also recomputes currentSumScore, so the value saved on restart or exit from the pause
		// panel matches what the panel shows.
		FillResultValue();


	}


	//RESTART THE GAME
	public void GameRestart() {
		
		int modity = PlayerPrefs.GetInt ("GameMode", 1);
		SetLoadingPanel(modity);
		// Saves before reloading because the reload runs Init again, which zeroes the static
		// scores and counters.
		SaveAllValue();

		loadingPanel.LoadingText.color = loadingPanel.blueTemp;
		loadingPanel.LoadingText.text = "LOADING...";
		Application.LoadLevel(Application.loadedLevel);

	}


	//CONTINUE THE GAME
	public void GameResume() {
		
		// SetSettingPanelDefaultValues always writes AudioActive in Awake, so by this point the
		// key exists and the default of 1 is not used.
		int isPlaying = PlayerPrefs.GetInt ("AudioActive", 1);
		//Enable in game sounds
		AudioListener.volume = isPlaying;
		Time.timeScale = 1;
		panelPause.pausePrefab.SetActive (false);

		TurnOnGUI ();

	}


	//when loadingPanel is true 
	public void GameStart() {
		
		// Restores the volume that Awake silenced, then unfreezes time. It shares this pattern
		// with GameResume.
		int isPlaying = PlayerPrefs.GetInt ("AudioActive", 1);
		//Enable in game sounds
		AudioListener.volume = isPlaying;
		loadingPanel.LoadingPrefab.SetActive (false);
		Time.timeScale = 1;
		TurnOnGUI ();

	}


	//EXIT THE GAME
	public void GameExit() {
		
		// timeScale is global and survives scene loads, so it is reset before leaving. Otherwise
		// the menu scene would start frozen.
		Time.timeScale = 1;
		SaveAllValue();
		SetLoadingPanel (0);

		// Ads are shown on exit only when remove_ads has not been bought.
		if (!SIS.DBManager.isPurchased ("remove_ads")) {
			AndroidAdMobBanner.GetInstance ().ChangePost (TextAnchor.LowerCenter);
			AndroidAdMobInterstitial.GetInstance ().ShowVideoNotRewarded ();
		}
		// Scene index 0 is loaded as the exit destination.
		Application.LoadLevel(0);

	}


	#endregion SettingPanel

	#region AccelerationController 


	//create nitro and gas control method for scripts of bike
	public void BikeThrottle(float amount) {
		
		// Input from the on-screen controllers is routed to whichever vehicle script was assigned
		// in Init.
		if (target.GetComponent<MotorbikeGUIDetails> ().isQuad) {
			QuadScript.accelFwd = amount;
		}
		else {
			BikeScript.accelFwd = amount;
		}

	}


	public void BikeBrake(float amount) {
		
		if (target.GetComponent<MotorbikeGUIDetails> ().isQuad) {
			QuadScript.accelBack = amount;
		}
		else {
			BikeScript.accelBack = amount;
		}

	}


	public void BikeSteer(float amount) {
		
		if (target.GetComponent<MotorbikeGUIDetails> ().isQuad) {
			QuadScript.steerAmount = amount;
		}
		else {
			BikeScript.steerAmount = amount;
		}

	}


	/// <summary>
	/// Passes the shift flag straight through to the vehicle script.
	/// </summary>
	public void BikeShift(bool Shifting) {
		
		if (target.GetComponent<MotorbikeGUIDetails> ().isQuad) {
			QuadScript.shift = Shifting;
		}
		else {
			BikeScript.shift = Shifting;
		}

	}

	#endregion AccelerationController 

	#region GUIPlayButtons

	//turn off controller visibility 
	public void TurnOffGUI() {

		//set visibility of buttons
		ButtonController.SetActive (false);
		// Hides both controllers and the game canvas while paused or before start. TurnOnGUI shows
		// only the controller that matches the stored mode.
		AccelerationController.SetActive (false);
		GameCanvas.SetActive (false);

	}


	//turn on controller visibility 
	public void TurnOnGUI() {

		//Get controlMode
		controlMode = PlayerPrefs.GetInt ("ControlMode", 0);

		// determine curren control for visibility 
		if (controlMode == 0) {
			//set visibility of buttons
			ButtonController.SetActive(true);
			AccelerationController.SetActive(false);
		}
		else {
			//set visibility of buttons
			ButtonController.SetActive(false);
			AccelerationController.SetActive(true);
		}

		GameCanvas.SetActive (true);

	}

	#endregion GUIPlayButtons

	//assign score value to panelPause
	public void FillResultValue() {

		//set values on panelpause for results 
		panelPause.distanceValue.text = (distance / 1000).ToString ("F2") + " km";
		panelPause.collectValue.text = coinScore.ToString ("F0");
		panelPause.trafficValue.text = trafficScore.ToString ("F0");
		panelPause.trialValue.text = trialScore.ToString ("F0");
		panelPause.derbyValue.text = derbyScore.ToString ("F0");

		currentSumScore = (int)distance / 50 + (derbyScore+trialScore+trafficScore+coinScore+reward);

		panelPause.scoreValue.text = currentSumScore.ToString ("F0");
	}


	//calculate the distance for result
	public void CalculateDistance(Vector3 current) {
		
		// Call once per step with the vehicle's current position. lastVector starts at the spawn
		// point, so the first step adds close to zero.
		distance += Vector3.Distance(current, lastVector);
		lastVector = current;
	}


	//after the game exit method , or game restart time ( method) , save the informations 
	public void SaveAllValue() {
		
		int beforeAllTimeScore = PlayerPrefs.GetInt ("AllTimeScore",0);

		// With double_coins both the coins paid and the all-time score get twice the run score: a
		// run of 120 pays 240 and adds 240.
		if (SIS.DBManager.isPurchased ("double_coins")) {
			SIS.DBManager.IncreaseFunds ("MyMoney", currentSumScore * 2);
			PlayerPrefs.SetInt ("AllTimeScore", (currentSumScore * 2 + beforeAllTimeScore));
		}
		else {
			SIS.DBManager.IncreaseFunds ("MyMoney", currentSumScore);
			PlayerPrefs.SetInt ("AllTimeScore", (currentSumScore + beforeAllTimeScore));
		}

		// Lifetime distance is stored in metres, as a float, added to the previous total.
		float beforeDistance = PlayerPrefs.GetFloat ("DistanceValue",0f);
		PlayerPrefs.SetFloat ("DistanceValue", (distance + beforeDistance));

		int beforeFreeCount = PlayerPrefs.GetInt ("FreerideCount", 0);
		PlayerPrefs.SetInt ("FreerideCount", (FreerideSmokeCount + beforeFreeCount));

		int beforeTrafficCount = PlayerPrefs.GetInt ("TrafficHit", 0);
		PlayerPrefs.SetInt ("TrafficHit", (TrafficHitCount + beforeTrafficCount));

		int beforeCollectCount = PlayerPrefs.GetInt ("CollectCount", 0);
		PlayerPrefs.SetInt ("CollectCount", (CollectCount+ beforeCollectCount));

		int beforeTrialCount = PlayerPrefs.GetInt ("TrialCount", 0);
		PlayerPrefs.SetInt ("TrialCount", (TrialCount + beforeTrialCount));

		int beforeDerbyCount = PlayerPrefs.GetInt ("DerbyHit", 0);
		PlayerPrefs.SetInt ("DerbyHit", (DerbyHitCount + beforeDerbyCount));

		//----Save Mode Data
		int currentMode = PlayerPrefs.GetInt ("GameMode", 1);
		// Per-mode distance goes only to the key of the mode stored in GameMode. Other values add
		// nothing here, although the overall totals above are still updated.
		switch (currentMode) {

		case 1: //Mode --> Freeride
			
			float beforeFreeRideData = PlayerPrefs.GetFloat ("FreeRideDistance", 0f);
			PlayerPrefs.SetFloat ("FreeRideDistance", (beforeFreeRideData + distance));
			break;

		case 2: //Mode --> Traffic

			float beforeTrafficDistance = PlayerPrefs.GetFloat ("TrafficModeDistance", 0f);
			PlayerPrefs.SetFloat ("TrafficModeDistance", (beforeTrafficDistance + distance));
			break;

		case 3: //Mode --> Collect coin

			float beforeCollectModeDistance = PlayerPrefs.GetFloat ("CollectModeDistance", 0f);
			PlayerPrefs.SetFloat ("CollectModeDistance", (beforeCollectModeDistance + distance));
			break;

		case 4: //Mode --> Trial

			float beforeTrialModeDistance = PlayerPrefs.GetFloat ("TrialModeDistance", 0f);
			PlayerPrefs.SetFloat ("TrialModeDistance", (beforeTrialModeDistance + distance));
			break;

		case 5: //Mode --> Derby

			float beforeDerbyModeDistance = PlayerPrefs.GetFloat ("DerbyModeDistance", 0f);
			PlayerPrefs.SetFloat ("DerbyModeDistance", (beforeDerbyModeDistance + distance));
			break;
		}

	}


	[System.Serializable]
	public class LoadingPanel {

		public GameObject LoadingPrefab;
		public GameObject TapToStartButton;
		public GameObject MissionImage;
		public GameObject MissionImage2;
		public GameObject MissionText2;
		public Text LoadingText;
		public Text ModeText;
		public Text TipsText;
		public Sprite[] missionSprites;

		//Local Colors 
		[HideInInspector]
		public Color blueTemp = new Color(42/255f,134/255f,209/255f);

		[HideInInspector]
		public Color greenTemp = new Color(39/255f,111/255f,5/255f);

	}


	[System.Serializable]
	public class FuelPanel {

		public GameObject fueldialog;

	}


	[System.Serializable]
	public class TachoMeter {

		public GameObject tachoMeterPrefab;
		public Image speedNeedle;
		public Slider nitroPower;
		public Text SpeedText;
		public Text GearText;

	}


	[System.Serializable]
	public class PausePanel {

		//main pause panel 
		public GameObject pausePrefab;
		public Toggle musicOn;
		public Toggle musicOff;
		public Toggle soundOn;
		public Toggle soundOff;
		public Toggle tiltControl;
		public Toggle simpleControl;


		//result value text objects and scores 
		public Text distanceValue;
		public Text trafficValue;
		public Text collectValue;
		public Text trialValue;
		public Text derbyValue;
		public Text scoreValue;

		public Text doubleText;

	}

}
