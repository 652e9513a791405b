/*
 * Runs the main menu scene of a vehicle game. One component owns the menu panels and switches
 * among them by number in SetCurrentPanel, keeping currentPanel and lastPanel so the Escape key
 * and the back buttons can return to the previous screen. Progress lives in PlayerPrefs: the
 * chosen vehicle, upgrade levels, owned and equipped skins, settings and mode statistics. Coins
 * are kept by DBManager under "MyMoney". Init seeds defaults, LoadMotorbikesArrayClass copies the
 * stored levels onto the MotorbikeGUIDetails components, and the garage, customize and buy methods
 * then read and write both stores. A purchase the player cannot afford opens the coin shop overlay
 * with a negative shortfall in youNeedMoney, which BuyShopItem reduces as coins are bought; when
 * the Google Play connection is up, the stored statistics are sent as leaderboard scores and
 * achievement unlocks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SIS;

public class MainMenuCSharp : MonoBehaviour {
	
	/// <summary>
	/// Copied into PlayerPrefs under "packagename" the first time Init runs; once that key exists,
	/// a later change to this field in the Inspector no longer replaces the stored value.
	/// </summary>
	public string packageName;
	/// <summary>
	/// Stored once under "developername" in the same way as packageName. ClickMoreButton also uses
	/// it to build the store search for this publisher's apps.
	/// </summary>
	public string publisherName;

	/// <summary>
	/// Header bar widgets. SetTopPanelValues puts the coin balance in scoreText and the stored
	/// distance in kilometres in distanceText. SetCurrentPanel switches TopPanelprefab off and on
	/// for every screen except the exit dialog (4) and the statistics screen (8), which hide it.
	/// </summary>
	[Serializable]
	public class TopPanel{
		public GameObject TopPanelprefab;
		public Text 	scoreText;
		public Text 	distanceText;
		public Button 	ShopButton;
	}	
	public TopPanel panelTop;
	


	//-------Main Menu Panel
	public GameObject panelMain;
	/// <summary>
	/// Visible only with the main menu: case 0 of SetCurrentPanel shows it and every other case
	/// hides it.
	/// </summary>
	public GameObject downloadImage;

	//-------Garage Panel
	[Serializable]
	public class GaragePanel{
		public GameObject 	garagePrefab;
		public GameObject 	handlingUpgrade;
		public GameObject 	brakeUpgrade;
		public GameObject 	powerUpgrade;
		public GameObject 	topPanel;
		public Button 		nextMotorbike;
		public Button 		previousMotorbike;
		public Button 		buyMotorbike;
		public Button 		customizeMotorbike;
		public Button 		continueNext;
		public Text 		currentPower;
		public Text 		MaxPower;
		public Text 		currentHandling;
		public Text 		MaxHandling;
		public Text 		currentBraking;
		public Text 		MaxBraking;		
		public Text 		buyPowerValue;
		public Text 		buyHandlingValue;
		public Text 		buyBrakingValue;
		public Slider 		PowerSlider;
		public Slider 		HandlingSlider;
		public Slider 		BrakingSlider;
		public Text 		CurrentPowerLevel;
		public Text 		CurrentHandlingLevel;
		public Text 		CurrentBrakingLevel;
		public Text 		nameText;
		public Text 		priceText;
	}
	public GaragePanel panelGarage;
	/// <summary>
	/// Coin balance minus the price of the last item the player could not afford, so it is negative
	/// while the player is short: 300 coins against a price of 1000 gives -700. BuyShopItem adds
	/// bought coins to it and hides the shortfall text once it reaches zero or more.
	/// </summary>
	[HideInInspector]
	public float 		youNeedMoney;
	/// <summary>
	/// Cached coin balance. SetTopPanelValues reloads it from DBManager, and each purchase
	/// subtracts from it before writing it back with DBManager.SetFunds.
	/// </summary>
	[HideInInspector]
	public int 			mymoney;
	/// <summary>
	/// After CheckLeaderBoard or CheckAchievement this holds the raw stored "DistanceValue", but
	/// SetGameServicePanel and SetTopPanelValues divide it by 1000 in place, so its scale depends
	/// on which of these methods ran last.
	/// </summary>
	[HideInInspector]
	public float 		mydistance;
	/// <summary>
	/// Per-mode distances that CheckLeaderBoard reads from PlayerPrefs, with 0 when a key is
	/// missing. Each is divided by 1000 and truncated to a whole number before it is submitted.
	/// </summary>
	[HideInInspector]
	public float 		FreeRideDistance;
	[HideInInspector]
	public float 		TrafficModeDistance;
	[HideInInspector]
	public float 		CollectModeDistance;
	[HideInInspector]
	public float 		TrialModeDistance;
	[HideInInspector]
	public float 		DerbyModeDistance;
	/// <summary>
	/// Per-mode scores that CheckLeaderBoard derives from the stored counters: 500 points per
	/// Freeride or Trial count, and 100 per Traffic hit, Collect count or Derby hit.
	/// </summary>
	[HideInInspector]
	public int 			FreeRideScore;
	[HideInInspector]
	public int 			TrafficModeScore;
	[HideInInspector]
	public int 			CollectModeScore;
	[HideInInspector]
	public int 			TrialModeScore;
	[HideInInspector]
	public int 			DerbyModeScore;
	/// <summary>
	/// Static copies of the stored mode counters, refreshed from PlayerPrefs by CheckLeaderBoard,
	/// CheckAchievement and SetGameServicePanel. Because they are static, every instance shares
	/// them and they keep their values across scene loads.
	/// </summary>
	[HideInInspector]
	public static int 	FreerideCount;
	[HideInInspector]
	public static int 	TrafficHit;
	[HideInInspector]
	public static int 	CollectCount;
	[HideInInspector]
	public static int 	TrialCount;
	[HideInInspector]
	public static int 	DerbyHit;


    /// <summary>
    /// Exit confirmation, shown as panel 4. panelCoin is the coin shop overlay, shown as panel 5;
    /// Update checks whether it is active to tell an open shop apart from the plain main menu.
    /// </summary>
    public GameObject panelExit;
    public GameObject panelCoin;

    /// <summary>
    /// Paired toggles for quality, music, sound and controls. The Enable, Disable and Set methods
    /// keep each pair exclusive, colouring the active label white and the other black.
    /// </summary>
    [Serializable]
	public class SettingsPanel{
		public GameObject 	SettingPanelprefab;
		public Toggle 		qualityLow;
		public Toggle 		qualityMedium;
		public Toggle 		qualityHigh;
		public Toggle 		qualityUltra;
		public Toggle 		musicOn;
		public Toggle 		musicOff;
		public Toggle 		soundOn;
		public Toggle 		soundOff;
		public Toggle 		tiltControl;
		public Toggle 		simpleControl;
	}

    /// <summary>
    /// One toggle and one bottom detail panel for each of the five game modes. SelectCurrentMode
    /// highlights exactly one toggle and shows only its bottom panel.
    /// </summary>
    [Serializable]
	public class ModePanel{
		public GameObject 	ModePanelprefab;
		public Toggle 		FreeRide;
		public Toggle 		Traffic;
		public Toggle 		Collect;
		public Toggle 		Trial;
		public Toggle 		Derby;
		public GameObject 	PanelBottomFreeride;
		public GameObject 	PanelBottomTraffic;
		public GameObject 	PanelBottomCollect;
		public GameObject 	PanelBottomTrial;
		public GameObject 	PanelBottomDerby;
	}
	public ModePanel panelMode;

	/// <summary>
	/// Loading screen widgets that SetLoadingPanel fills for each mode. missionSprites is indexed
	/// by the stored mode minus one, so it needs five entries.
	/// </summary>
	[Serializable]
	public class LoadingPanel{
		public GameObject LoadingPrefab;
		public GameObject TapToStartButton;
		public GameObject MissionImage;
		public Text LoadingText;
		public Text ModeText;
		public Text TipsText;
        public Sprite[] missionSprites;

        /// <summary>
        /// Colour that SetLoadingPanel gives LoadingText for each of the five modes.
        /// </summary>
        [HideInInspector]
		public Color blueTemp  = new Color(0.164705882f,0.525490196f,0.819607843f,1.0f);
		[HideInInspector]
		public Color greenTemp = new Color(0.152941176f,0.435294118f,0.019607843f,1.0f);
	}
	public LoadingPanel panelLoading;


    /// <summary>
    /// Statistics and sign-in screen (panel 8). SetGameServicePanel writes the stored totals into
    /// the value texts, and GPSDetails swaps the sign-in and sign-out buttons and sets the player
    /// name and icon.
    /// </summary>
    [Serializable]
	public class StatisticsPanel{
		public Image 	playerIconImage;
		public Texture2D	playerIconDefault;
		public GameObject 	panelServicePrefab;
		public GameObject 	SignInButton;
		public GameObject 	SignOutButton;
		public Text 		PlayerText;
		public Text 		All_Time_Distance;
		public Text 		All_Time_Score;
		public Text 		Freeride_Smoke_Value;
		public Text 		Traffic_Hit_Value;
		public Text 		Collect_Coin_Value;
		public Text 		Trial_Coin_value;
		public Text 		Derby_Hit_Value;
	}
	public StatisticsPanel panelGameService;
	public SettingsPanel panelSettings;

    /// <summary>
    /// Static copy of the stored "AllTimeScore", reloaded before each use. Both the leaderboard
    /// submission and the score achievement tiers read it.
    /// </summary>
    [HideInInspector]
	public static int AllTimeScore = 0;

	/// <summary>
	/// Runs before Start, so Init has not yet loaded currentBikeNumber from PlayerPrefs.
	/// SetMotorbikesValues here fills the garage for the field's serialized index, using whatever
	/// Bought flags the components already hold. The statistics are also filled before any Google
	/// Play connection is attempted.
	/// </summary>
	private void Awake()
	{
        // Time.timeScale is global and keeps whatever value was last set in any scene, so the menu
        // restores normal time flow before anything else runs.
        Time.timeScale = 1;
		SetSettingPanelDefaultValues();
        SetMotorbikesValues();
		SetGameServicePanel();
	}

	/// <summary>
	/// Init runs first so the panels and vehicle data are ready. The Google Play steps are wrapped
	/// so that any exception from the plugin only logs "NO GPS!" and leaves the menu usable; an
	/// exception in Init is not caught.
	/// </summary>
	private void Start()
	{
        Init();
		try {
			// The connect and disconnect events both lead to GPSDetails, which redraws the sign-in
			// area for the new state. OnDestroy removes these handlers again.
			GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
			GooglePlayConnection.ActionPlayerDisconnected += OnPlayerDisconnected;
			SA_Singleton<GooglePlayConnection>.Instance.Connect ();
			// If the connection is already up when the menu opens, the stored statistics are sent
			// at once. Otherwise they are sent later, from ClickShopBackButton or from the
			// back-key default branch.
			if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
				CheckAchievement ();
				CheckLeaderBoard ();
			}
		}catch{
			Debug.Log ("NO GPS!");
		}
	}
	/// <summary>
	/// The plugin's events are static, so without removing the handlers they would keep pointing at
	/// this menu after it is destroyed. The IsDestroyed check avoids touching a singleton that is
	/// already gone.
	/// </summary>
	private void OnDestroy() 
	{
		try {
			if(!SA_Singleton<GooglePlayConnection>.IsDestroyed) {
				GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
				GooglePlayConnection.ActionPlayerDisconnected -= OnPlayerDisconnected;
				
			}
		}catch{
			Debug.Log ("NO GPS!");
		}
	}
	private void OnPlayerConnected() {
		GPSDetails ();
	}
	
	private void OnPlayerDisconnected() {
		GPSDetails ();
	}
	/// <summary>
	/// Redraws the sign-in area from the current connection state. When connected, it shows the
	/// sign-out button, the player's name and their icon, or the default icon if they have none. In
	/// any other state it shows sign-in, "Unknown" and the default icon. Any exception only logs.
	/// </summary>
	private void GPSDetails (){
		try {
			if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
				panelGameService.SignInButton.SetActive (false);
				panelGameService.SignOutButton.SetActive (true);				
				panelGameService.PlayerText.text = SA_Singleton<GooglePlayManager>.Instance.player.name;
				if (SA_Singleton<GooglePlayManager>.Instance.player.icon != null) {					
					// The sprite covers the whole icon texture, pivots at its centre and uses 100
					// pixels per unit. Setting overrideSprite leaves the Image's own sprite
					// untouched.
					Rect _iRect = new Rect (0, 0, SA_Singleton<GooglePlayManager>.Instance.player.icon.width, SA_Singleton<GooglePlayManager>.Instance.player.icon.height);
					panelGameService.playerIconImage.overrideSprite = Sprite.Create (SA_Singleton<GooglePlayManager>.Instance.player.icon, _iRect, new Vector2 (0.5f, 0.5f), 100.0f);
					Debug.Log (panelGameService.playerIconImage.sprite);
				} else {						
					panelGameService.playerIconImage.overrideSprite=Sprite.Create(panelGameService.playerIconDefault, new Rect(0,0,panelGameService.playerIconDefault.width,panelGameService.playerIconDefault.height), new Vector2(0.5f,0.5f), 100.0f);					
				}
			} else {
				panelGameService.SignInButton.SetActive(true);
				panelGameService.SignOutButton.SetActive(false);
				panelGameService.PlayerText.text = "Unknown";
				panelGameService.playerIconImage.overrideSprite=Sprite.Create(panelGameService.playerIconDefault, new Rect(0,0,panelGameService.playerIconDefault.width,panelGameService.playerIconDefault.height), new Vector2(0.5f,0.5f), 100.0f);
				Debug.Log (panelGameService.playerIconImage);
			}
		}catch{
			Debug.Log ("NO GPS!");
		}
	}

	/// <summary>
	/// Only starts a connection. The panel changes later, when the plugin raises
	/// ActionPlayerConnected and OnPlayerConnected calls GPSDetails.
	/// </summary>
	public void SignIn() {			
			SA_Singleton<GooglePlayConnection>.Instance.Connect();
	}
	
	/// <summary>
	/// Only asks the plugin to disconnect. The sign-in button comes back through
	/// OnPlayerDisconnected and GPSDetails.
	/// </summary>
	public void SignOut() {
			SA_Singleton<GooglePlayConnection>.Instance.Disconnect();
	}

	/// <summary>
	/// Reloads the stored counters and distances and submits up to twelve leaderboard values: the
	/// overall distance, five mode distances, the all-time score and five mode scores. Any value
	/// that is zero or negative is skipped, so a fresh save with no progress sends nothing.
	/// </summary>
	public void CheckLeaderBoard(){
		AllTimeScore = PlayerPrefs.GetInt ("AllTimeScore", 0);
		mydistance = PlayerPrefs.GetFloat ("DistanceValue", 0);
		FreerideCount = PlayerPrefs.GetInt ("FreerideCount", 0);
		TrafficHit = PlayerPrefs.GetInt ("TrafficHit", 0);
		CollectCount = PlayerPrefs.GetInt ("CollectCount", 0);
		TrialCount = PlayerPrefs.GetInt ("TrialCount", 0);
		DerbyHit = PlayerPrefs.GetInt ("DerbyHit", 0);
		FreeRideDistance = PlayerPrefs.GetFloat("FreeRideDistance");
		TrafficModeDistance = PlayerPrefs.GetFloat ("TrafficModeDistance");
		CollectModeDistance = PlayerPrefs.GetFloat("CollectModeDistance");
		TrialModeDistance = PlayerPrefs.GetFloat("TrialModeDistance");
		DerbyModeDistance = PlayerPrefs.GetFloat("DerbyModeDistance");

		// Each mode's score is its stored counter times a fixed number of points: 3 Freeride
		// counts give 1500, and 7 traffic hits give 700.
		FreeRideScore = FreerideCount * 500;
		TrafficModeScore = TrafficHit * 100;
		CollectModeScore = CollectCount * 100;
		TrialModeScore = TrialCount * 500;
		DerbyModeScore = DerbyHit * 100;

		// Distances go to the leaderboards as whole thousands of the stored value, truncated by
		// the cast. A stored 2750.0 becomes 2, and anything under 1000 becomes 0 and is not
		// submitted.
		long _longDistance = (long)(mydistance/1000);
		long _longFreeRideModeCount = (long)(FreeRideDistance/1000);
		long _longTrafficModeCount = (long)(TrafficModeDistance/1000);
		long _longCollectModeCount = (long)(CollectModeDistance/1000);
		long _longTrialModeCount = (long)(TrialModeDistance/1000);
		long _longDerbyModeCount = (long)(DerbyModeDistance/1000);

		if (_longDistance > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_DISTANCE", _longDistance);
		}
		if (_longFreeRideModeCount > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_FREERIDE_DISTANCE", _longFreeRideModeCount);
		}
		if (_longTrafficModeCount > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_TRAFFIC_DISTANCE", _longTrafficModeCount);
		}
		if (_longCollectModeCount > 0) {
		SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_COLLECT_DISTANCE", _longCollectModeCount);
		}
		if (_longTrialModeCount > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_TRIAL_DISTANCE", _longTrialModeCount);
		}
		if (_longDerbyModeCount > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_DERBY_DISTANCE", _longDerbyModeCount);
		}
		if (AllTimeScore > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_ALL_TIME_SCORE", AllTimeScore);
		}
		if (FreeRideScore > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_FREERIDE_SCORE", FreeRideScore);
		}
		if (TrafficModeScore > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_TRAFFIC_SCORE", TrafficModeScore);
		}
		if (CollectModeScore > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_COLLECT_SCORE", CollectModeScore);
		}
		if (TrialModeScore > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_TRIAL_SCORE", TrialModeScore);
		}
		if (DerbyModeScore > 0) {
			SA_Singleton<GooglePlayManager>.Instance.SubmitScoreById ("LEADERBOARD_ID_DERBY_SCORE", DerbyModeScore);
		}
	}
	/// <summary>
	/// Reloads the stored counters and unlocks each achievement whose threshold is met. The checks
	/// are independent rather than else-if, so a player past several tiers unlocks all of them in
	/// one call. Each met tier is requested again every time this runs.
	/// </summary>
	public void CheckAchievement(){	
		AllTimeScore = PlayerPrefs.GetInt ("AllTimeScore", 0);
		mydistance = PlayerPrefs.GetFloat ("DistanceValue", 0);
		FreerideCount = PlayerPrefs.GetInt ("FreerideCount", 0);
		TrafficHit = PlayerPrefs.GetInt ("TrafficHit", 0);
		CollectCount = PlayerPrefs.GetInt ("CollectCount", 0);
		TrialCount = PlayerPrefs.GetInt ("TrialCount", 0);
		DerbyHit = PlayerPrefs.GetInt ("DerbyHit", 0);
		// _disMeters is the stored distance divided by 1000. The first tier (10) therefore needs a
		// stored value of at least 10000, and the top tier (100000) needs 100000000.
		float  _disMeters = mydistance/1000;
		//Achivement for distance
		if(_disMeters >= 10){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_10");
		}
		if(_disMeters >= 50){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_50");
		}
		if(_disMeters >= 120){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_120");
		}
		if(_disMeters >= 250){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_250");
		}
		if(_disMeters >= 500){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_500");
		}
		if(_disMeters >= 1000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_1000");
		}
		if(_disMeters >= 10000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_10000");
		}
		if(_disMeters >= 25000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_25000");
		}
		if(_disMeters >= 50000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_50000");
		}
		if(_disMeters >= 100000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DISTANCE_100000");
		}
		//Achivement for All Time Score
		if(AllTimeScore >= 100){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_100");
		}
		if(AllTimeScore >= 2000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_2000");
		}
		if(AllTimeScore >= 5000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_5000");
		}
		if(AllTimeScore >= 10000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_10000");
		}
		if(AllTimeScore >= 20000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_20000");
		}
		if(AllTimeScore >= 50000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_50000");
		}
		if(AllTimeScore >= 500000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_500000");
		}
		if(AllTimeScore >= 1000000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_1000000");
		}
		if(AllTimeScore >= 2500000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_2500000");
		}
		if(AllTimeScore >= 5000000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_SCORE_5000000");
		}
		//Achivement for Freeride Mode Count
		if(FreerideCount >= 5){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_FREERIDE_5");
		}
		if(FreerideCount >= 15){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_FREERIDE_15");
		}
		if(FreerideCount >= 50){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_FREERIDE_50");
		}
		if(FreerideCount >= 100){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_FREERIDE_100");
		}
		if(FreerideCount >= 500){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_FREERIDE_500");
		}
		//Achivement for Traffic Mode Hit
		if(TrafficHit >= 5){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRAFFIC_5");
		}
		if(TrafficHit >= 50){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRAFFIC_50");
		}
		if(TrafficHit >= 100){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRAFFIC_100");
		}
		if(TrafficHit >= 500){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRAFFIC_500");
		}
		if(TrafficHit >= 1000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRAFFIC_1000");
		}
		//Achivement for Collect Count
		if(CollectCount >= 30){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_COLLECT_30");
		}
		if(CollectCount >= 100){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_COLLECT_100");
		}
		if(CollectCount >= 300){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_COLLECT_300");
		}
		if(CollectCount >= 1000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_COLLECT_1000");
		}
		if(CollectCount >= 3000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_COLLECT_3000");
		}
		//Achivement for DerbyHit
		if(DerbyHit >= 5){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DERBY_5");
		}
		if(DerbyHit >= 50){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DERBY_50");
		}
		if(DerbyHit >= 100){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DERBY_100");
		}
		if(DerbyHit >= 500){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DERBY_500");
		}
		if(DerbyHit >= 3000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_DERBY_3000");
		}
		//Achivement for TrialCount
		if(TrialCount >= 30){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRIAL_30");
		}
		if(TrialCount >= 100){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRIAL_100");
		}
		if(TrialCount >= 300){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRIAL_300");
		}
		if(TrialCount >= 1000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRIAL_1000");
		}
		if(TrialCount >= 3000){			
			SA_Singleton<GooglePlayManager>.Instance.UnlockAchievementById("ACHIEVEMENT_ID_TRIAL_3000");
		}
	}

    /// <summary>
    /// Polls Escape once per frame. On Android the hardware back button arrives as KeyCode.Escape,
    /// so this switch handles back navigation for the menu.
    /// </summary>
    private void Update()
	{
		//Back key control
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			// Back key: the main menu (0) opens the exit confirmation (4), the loading screen (3)
			// ignores it, and the other listed panels return to lastPanel. SetCurrentPanel(5)
			// never assigns currentPanel, so a shop opened over the main menu returns to it here.
			switch (currentPanel) {
			case 0:
				if (panelCoin.activeSelf)
					SetCurrentPanel(lastPanel);
				else
					SetCurrentPanel(4);
				break;
			case 1:
				SetCurrentPanel(lastPanel);
				break;
			case 2:
				SetCurrentPanel(lastPanel);
				break;
			case 3:
				break;
			case 4:
				SetCurrentPanel(lastPanel);
				break;
			case 6:
				SetCurrentPanel(lastPanel);
				break;
			case 7:
				SetCurrentPanel(lastPanel);
				break;
			case 8:
				SetCurrentPanel(lastPanel);
				break;
			case 9:
				SetCurrentPanel(lastPanel);
				break;
			case 10:
				SetCurrentPanel(lastPanel);
				break;
			case 11:
				SetCurrentPanel(lastPanel);
				break;
			case 12:
				SetCurrentPanel(lastPanel);
				break;
			case 13:
				SetCurrentPanel(lastPanel);
				break;
			// Reached only when currentPanel holds a value with no case above. It redraws the
			// current panel and, if connected, sends the stored statistics to Google Play.
			default:
				SetCurrentPanel(currentPanel);
				if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
					CheckAchievement ();
					CheckLeaderBoard ();
				}
				break;
			}
		}	
	}	

	/// <summary>
	/// Parallel arrays. motorbikes[i] carries the MotorbikeGUIDetails data and motorbikeModels[i]
	/// is the visible model for the same index; players and playerModels pair up the same way. The
	/// garage and customize code index both arrays of a pair with one number, so their orders must
	/// match.
	/// </summary>
	public GameObject[] motorbikes;
	public GameObject[] motorbikeModels;
	public GameObject[] players;
	public GameObject[] playerModels;	

	/// <summary>
	/// Index into motorbikes of the bike shown in the garage. It can point at an unowned bike that
	/// is only being previewed, whereas "MotorChoosed" in PlayerPrefs changes only when an owned
	/// bike is shown or a bike is bought.
	/// </summary>
	[HideInInspector]
	public int 			currentBikeNumber;
	[HideInInspector]
	public int 			currentPlayerNumber;

	MotorbikeGUIDetails motoScript;
	PlayerGUIDetails 	playerScript;

	//--------SETTINGS-----------------------------------------------

	private int 		lastPanel;
	/// <summary>
	/// Number of the panel last shown by SetCurrentPanel. lastPanel is where back navigation goes:
	/// most cases hard-code it, the shop copies currentPanel into it, and the success panel leaves
	/// it as it was.
	/// </summary>
	private int 		currentPanel;

	/// <summary>
	/// Index of the skin being previewed on the customize screen, one field per part. It is also
	/// the fallback passed to PlayerPrefs.GetInt when no equipped index is stored.
	/// </summary>
	[HideInInspector]
	public int 			currentMotorTextureNumber;
	[HideInInspector]
	public int 			currentPlayerBodyTextureNumber;
	[HideInInspector]
	public int 			currentPlayerHelmetTextureNumber;
	
	/// <summary>
	/// Shop overlay labels: the balance, and the shortfall that a failed purchase shows, moving the
	/// balance label to make room for it.
	/// </summary>
	public Text 			shopYouNeedText;
	public Text 			shopYouHaveText;
	/// <summary>
	/// Which part the customize screen edits: 1 is the bike body, 2 the rider's body and 3 the
	/// helmet. SelectCustomizeMode sets it, and the texture methods switch on it; any other value
	/// makes them do nothing.
	/// </summary>
	[HideInInspector]
	public int 			customizeMode=1;
	
	/// <summary>
	/// Camera poses used by ChangeCameraPosition: 0 for the main menu, 1 for the garage, and 2 to 4
	/// for the bike, rider and helmet views of the customize screen. It needs five entries.
	/// </summary>
	public Transform[] 	cameraPositions;

	
	// Use this for initialization
	void Init () {		
		//---------Set initial values for player and motorbike
		
		currentBikeNumber = PlayerPrefs.GetInt ("MotorChoosed", 0);
        // Init, called only from Start, restores the chosen bike and rider, shows the main menu
        // and seeds PlayerPrefs defaults before LoadMotorbikesArrayClass copies them onto the
        // components. The stored indices default to 0 on a fresh save and must be valid for
        // motorbikes and players.
        currentPlayerNumber = PlayerPrefs.GetInt("PlayerChoosed", 0);


		// Shows only the chosen bike's model. The panel switch below then moves the camera to the
		// main menu pose and sets the customize tabs back to the bike.
		TurnOnMotorbike (currentBikeNumber);

		//---------Set initial panel
		
		SetCurrentPanel (0);

		//---------Set top panel

		SetTopPanelValues ();
		
		//---------
		
		motoScript = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>();
		playerScript = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>();
		
		//---------Save motorbikes and first player datas
		
		//Motorbikes
		PlayerPrefs.SetInt(motorbikes[0].GetComponent<MotorbikeGUIDetails>().Name, 1);
		// Together with its neighbouring lines, marks bikes 0 to 3 as owned on every start, keyed
		// by their MotorbikeGUIDetails Name. This needs at least four entries in motorbikes.
		PlayerPrefs.SetInt(motorbikes[1].GetComponent<MotorbikeGUIDetails>().Name, 1);
		PlayerPrefs.SetInt(motorbikes[2].GetComponent<MotorbikeGUIDetails>().Name, 1);
		PlayerPrefs.SetInt(motorbikes[3].GetComponent<MotorbikeGUIDetails>().Name, 1);
		//Controllers
		PlayerPrefs.SetInt ("ContollerChoosed", 2);

		// Written only when absent, so the first stored names persist until EraseSave clears every
		// preference.
		if (!PlayerPrefs.HasKey ("packagename")) {
			PlayerPrefs.SetString ("packagename", packageName);
		}
		if (!PlayerPrefs.HasKey ("developername")) {
			PlayerPrefs.SetString ("developername", publisherName);
		}
		// Runs after the ownership keys above are written, so the first four bikes load with
		// Bought set.
		LoadMotorbikesArrayClass ();

		//Customize Motor
		for (int i = 0; i < motorbikes.Length; i++) {	
			// Marks skin 0 of every bike as owned, keyed by the GameObject name plus
			// "MotorBodyTexture" plus the index. A bike object named Bike1 gets the key
			// Bike1MotorBodyTexture0.
			PlayerPrefs.SetInt(motorbikes[i].name + "MotorBodyTexture" + 0, 1);
		}
		
		// Only the current rider gets body skin 0 and helmet 0 marked as owned.
		PlayerPrefs.SetInt(players[currentPlayerNumber].name + "PlayerBodyTexture" + 0, 1);
		PlayerPrefs.SetInt(players[currentPlayerNumber].name + "PlayerHelmetTexture" + 0, 1);
		
		//Customize Player
		if(!PlayerPrefs.HasKey(players[currentPlayerNumber].name + "currentPlayerBodyTexture")){
			// Seeded from the field only when the key is missing, so a stored choice is never
			// replaced here. The helmet key below works the same way.
			PlayerPrefs.SetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", currentPlayerBodyTextureNumber);
			
		}
		if(!PlayerPrefs.HasKey(players[currentPlayerNumber].name + "currentPlayerHelmetTexture")){
			PlayerPrefs.SetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", currentPlayerHelmetTextureNumber);
			
		}
		for (int i = 0; i < motorbikes.Length; i++) {		
			if(!PlayerPrefs.HasKey(motorbikes[i].name +"currentMotorBodyTexture")){
				PlayerPrefs.SetInt(motorbikes[i].name +"currentMotorBodyTexture", 0);	
			}
		}
		// Reads the equipped indices, which now exist, back into the fields. The customize screen
		// and SetTexture then use these fields as fallbacks.
		currentMotorTextureNumber = PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", 0);
		currentPlayerBodyTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture", 0);
		currentPlayerHelmetTextureNumber = PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture", 0);
		
		SetTexture ();

	}
	
	/// <summary>
	/// Copies the stored ownership and upgrade levels onto each bike's MotorbikeGUIDetails and
	/// recomputes its stats. Levels default to 1, and each stat is its minimum plus 5 per level:
	/// MINhandling 60 at level 3 gives 75.
	/// </summary>
	void LoadMotorbikesArrayClass () {		
		for (int i = 0; i < motorbikes.Length; i++) {
			// Ownership is stored as 1 under the bike's MotorbikeGUIDetails Name. Any other value,
			// or a missing key, counts as not owned.
			if (PlayerPrefs.GetInt (motorbikes [i].GetComponent<MotorbikeGUIDetails> ().Name, 0) == 1) {
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().Bought = true;
			} else {
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().Bought = false;
			}
			
			motorbikes [i].GetComponent<MotorbikeGUIDetails> ().HandlingLevel = PlayerPrefs.GetInt (motorbikes [i].GetComponent<MotorbikeGUIDetails> ().Name + "handlinglevel", 1);
			motorbikes [i].GetComponent<MotorbikeGUIDetails> ().BrakingLevel = PlayerPrefs.GetInt (motorbikes [i].GetComponent<MotorbikeGUIDetails> ().Name + "brakinglevel", 1);
			motorbikes [i].GetComponent<MotorbikeGUIDetails> ().PowerLevel = PlayerPrefs.GetInt (motorbikes [i].GetComponent<MotorbikeGUIDetails> ().Name + "powerlevel", 1);

			motorbikes [i].GetComponent<MotorbikeGUIDetails> ().handling = motorbikes [i].GetComponent<MotorbikeGUIDetails> ().MINhandling + motorbikes [i].GetComponent<MotorbikeGUIDetails> ().HandlingLevel * 5;
			motorbikes [i].GetComponent<MotorbikeGUIDetails> ().braking = motorbikes [i].GetComponent<MotorbikeGUIDetails> ().MINbraking + motorbikes [i].GetComponent<MotorbikeGUIDetails> ().BrakingLevel * 5;
			motorbikes [i].GetComponent<MotorbikeGUIDetails> ().power = motorbikes [i].GetComponent<MotorbikeGUIDetails> ().MINpower + motorbikes [i].GetComponent<MotorbikeGUIDetails> ().PowerLevel * 5;
		}
	}
	/// <summary>
	/// Fills the statistics screen from PlayerPrefs and then redraws the sign-in area. "N0" formats
	/// a number with the current culture's thousands separator and no decimals, so 12345 shows as
	/// 12,345 under an English culture.
	/// </summary>
	public void SetGameServicePanel(){		
		AllTimeScore = PlayerPrefs.GetInt ("AllTimeScore", 0);
		mydistance = PlayerPrefs.GetFloat ("DistanceValue", 0);
		FreerideCount = PlayerPrefs.GetInt ("FreerideCount", 0);
		TrafficHit = PlayerPrefs.GetInt ("TrafficHit", 0);
		CollectCount = PlayerPrefs.GetInt ("CollectCount", 0);
		TrialCount = PlayerPrefs.GetInt ("TrialCount", 0);
		DerbyHit = PlayerPrefs.GetInt ("DerbyHit", 0);
		// Converts the stored distance to kilometres in the shared field itself: 15320 becomes
		// 15.32 and is shown as "15.32 km".
		mydistance /= 1000;
		panelGameService.All_Time_Distance.text = mydistance.ToString("N2") + " km";
		panelGameService.All_Time_Score.text = AllTimeScore.ToString("N0");
		panelGameService.Freeride_Smoke_Value.text = FreerideCount.ToString("N0");
		panelGameService.Traffic_Hit_Value.text = TrafficHit.ToString("N0");
		panelGameService.Collect_Coin_Value.text = CollectCount.ToString("N0");
		panelGameService.Trial_Coin_value.text = TrialCount.ToString("N0");
		panelGameService.Derby_Hit_Value.text = DerbyHit.ToString("N0");
		GPSDetails ();
	}

	/// <summary>
	/// Reloads the coin balance from DBManager, replacing any unsaved change to mymoney, and
	/// refreshes the header and shop labels. The purchase methods call it after SetFunds, so the
	/// display matches the saved balance.
	/// </summary>
	public void SetTopPanelValues () {
			mydistance = PlayerPrefs.GetFloat ("DistanceValue", 0);
			mymoney = DBManager.GetFunds ("MyMoney");		
			panelTop.scoreText.text = mymoney.ToString ("N0");
			mydistance /= 1000;
			panelTop.distanceText.text = mydistance.ToString ("N2") + " km";

			// Rewrites the shortfall text from youNeedMoney. After a failed purchase it shows the
			// same negative amount the buy method just set.
			shopYouNeedText.text = youNeedMoney.ToString ("N0");
			shopYouHaveText.text = mymoney.ToString("N0");
	}
	
	/// <summary>
	/// Activates only the model at index current. The loop runs over motorbikes.Length but indexes
	/// motorbikeModels, so that array must be at least as long; an index outside the range hides
	/// every model.
	/// </summary>
	public void TurnOnMotorbike (int current) {		
		for(int i=0; i<motorbikes.Length; i++){		
			if(i==current){
				motorbikeModels[i].SetActive(true);
			}
			else{
				motorbikeModels[i].SetActive(false);
			}
		}
	}
	
	//--------MOTORBIKES-----------------------------

	public void SetMotorbikesValues() {
		// Refreshes the whole garage screen for the bike at currentBikeNumber. An owned bike shows
		// customize and the three upgrade controls; an unowned one shows only the buy button, with
		// the stats header hidden.
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Bought){
			panelGarage.buyMotorbike.gameObject.SetActive(false);
			panelGarage.customizeMotorbike.gameObject.SetActive(true);
			panelGarage.brakeUpgrade.SetActive(true);
			panelGarage.powerUpgrade.SetActive(true);
			panelGarage.handlingUpgrade.SetActive(true);
            panelGarage.topPanel.SetActive(true);
		}
		
		else{
			panelGarage.buyMotorbike.gameObject.SetActive(true);
			panelGarage.customizeMotorbike.gameObject.SetActive(false);
			panelGarage.brakeUpgrade.SetActive(false);
			panelGarage.powerUpgrade.SetActive(false);
			panelGarage.handlingUpgrade.SetActive(false);
            panelGarage.topPanel.SetActive(false);
        }

		panelGarage.nameText.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name;
        // A price of 0 is shown as "Free"; any other price is labelled as a score cost.
        if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price == 0)
            panelGarage.priceText.text = "Free";
        else
		    panelGarage.priceText.text = "Score: " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price.ToString();
		
		panelGarage.MaxBraking.text = " " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().MAXbraking.ToString ();
		panelGarage.MaxHandling.text = " " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().MAXhandling.ToString ();
		panelGarage.MaxPower.text = " " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().MAXpower.ToString ();
		
		panelGarage.currentBraking.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking.ToString () + " /";
		panelGarage.currentHandling.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling.ToString () + " /";
		panelGarage.currentPower.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power.ToString () + " /";

		// Bar width grows with the stat, so that a stat of 300 fills 90 units, and the height
		// stays at 18. Braking 150 gives a width of 45.
		panelGarage.BrakingSlider.GetComponent<RectTransform>().sizeDelta = new Vector2(90 * motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking/300, 18);
		panelGarage.HandlingSlider.GetComponent<RectTransform>().sizeDelta = new Vector2(90 * motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling/300, 18);
		panelGarage.PowerSlider.GetComponent<RectTransform>().sizeDelta = new Vector2(90 * motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power/300, 18);
		
		// The slider value rises by 0.05 per level from a base of 0.75: level 1 gives 0.8 and
		// level 5 gives 1.0.
		panelGarage.BrakingSlider.value = 0.75f + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel * 0.05f;
		panelGarage.HandlingSlider.value = 0.75f + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel * 0.05f;
		panelGarage.PowerSlider.value = 0.75f + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel * 0.05f;
		
		panelGarage.CurrentBrakingLevel.text = "Level " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel.ToString ();
		panelGarage.CurrentHandlingLevel.text = "Level " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel.ToString ();
		panelGarage.CurrentPowerLevel.text = "Level " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel.ToString ();
		
		// Shows the price for the current level: level 1 shows Upgrade1 and level 4 shows
		// Upgrade4. Level 5 shows MAX and dims the control to 30% opacity. A level outside 1 to 5
		// leaves the previous text and opacity in place.
		switch(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel)
		{
		case 1:
			panelGarage.buyBrakingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1.ToString ();
			panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 2:
			panelGarage.buyBrakingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2.ToString ();			
			panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 3:
			panelGarage.buyBrakingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3.ToString ();			
			panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 4:
			panelGarage.buyBrakingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4.ToString ();			
			panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 5:
			panelGarage.buyBrakingValue.text = "MAX";
			panelGarage.brakeUpgrade.GetComponent<CanvasGroup>().alpha = 0.3f;
			break;
			
		default:
			break;
		}
		
		switch(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel)
		{
		case 1:
			panelGarage.buyHandlingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1.ToString ();			
			panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 2:
			panelGarage.buyHandlingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2.ToString ();			
			panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 3:
			panelGarage.buyHandlingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3.ToString ();			
			panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 4:
			panelGarage.buyHandlingValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4.ToString ();			
			panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 5:
			panelGarage.buyHandlingValue.text = "MAX";
			panelGarage.handlingUpgrade.GetComponent<CanvasGroup>().alpha = 0.3f;
			break;
			
		default:
			break;
		}
		
		switch(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel)
		{
		case 1:
			panelGarage.buyPowerValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1.ToString ();			
			panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 2:
			panelGarage.buyPowerValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2.ToString ();			
			panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 3:
			panelGarage.buyPowerValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3.ToString ();			
			panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 4:
			panelGarage.buyPowerValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4.ToString ();			
			panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 1f;
			break;
			
		case 5:
			panelGarage.buyPowerValue.text = "MAX";
			panelGarage.powerUpgrade.GetComponent<CanvasGroup>().alpha = 0.3f;
			break;
			
		default:
			break;
		}
		
		// Loads the ownership of each of this bike's body skins from PlayerPrefs, keyed by the
		// GameObject name, so a skin bought for this bike in an earlier session shows as owned.
		for(int i=0; i<motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures.Length; i++){
			if(PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "MotorBodyTexture" + i, 0) == 1){
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[i].bought = true;
			} else {
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[i].bought = false;
			}
		}
		
		for(int i=0; i<motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures.Length; i++){
			PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", 0);		
			if(PlayerPrefs.GetInt(players[currentPlayerNumber].name + "PlayerBodyTexture" + i, 0) == 1){
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[i].bought = true;
			} else {
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[i].bought = false;
			}
		}
		
		for(int i=0; i<motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures.Length; i++){		
			if(PlayerPrefs.GetInt(players[currentPlayerNumber].name + "PlayerHelmetTexture" + i, 0) == 1){
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[i].bought = true;
			} else {
				players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[i].bought = false;
			}
		}
		
		// Puts the equipped skin on the bike's body material. The stored index must be a valid
		// index into bodytextures.
		int temp = PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", 0);
		motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodymaterial.mainTexture = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[temp].bodyTexture;
	}
	
	/// <summary>
	/// Confirm handler of the bike and upgrade buy dialogs. BuyMotorbikeItem set whichBuyIsClicked
	/// when the dialog opened: 0 for the bike, 1 for power, 2 for handling and 3 for braking.
	/// </summary>
	public void BuyPanelBuy () {
		switch (whichBuyIsClicked) {
		case 0:
			BuyMotorbike ();
			break;
			
		case 1:
			BuyMotorbikePowerUpgrade ();
			break;
			
		case 2:
			BuyMotorbikeHandlingUpgrade ();
			break;
			
		case 3:
			BuyMotorbikeBrakingUpgrade ();
			break;
			
		default:
			break;
		}
	}

	[HideInInspector]
	public int whichBuyIsClicked;
	/// <summary>
	/// Dialogs opened as panel 9 (bike), 10 (upgrade) and 11 (skin). Each has item and value labels
	/// that are filled before the dialog is shown.
	/// </summary>
	public GameObject panelBuyMotorbike;
	public Text panelBuyMotorbikeItem;
	public Text panelBuyMotorbikeValue;
	
	public GameObject panelBuyUpgrade;
	public GameObject LogoUpgrade;
	public Text panelBuyUpgradeItem;
	public Text panelBuyUpgradeValue;
	
	/// <summary>
	/// Icons for the upgrade dialog: 0 for power, 1 for handling and 2 for braking.
	/// </summary>
	public Sprite[] upgradeSprites;
	
	public GameObject panelBuyTexture;
	public Text panelBuyTextureItem;
	public Text panelBuyTextureValue;

    public GameObject panelRewards;

    /// <summary>
    /// Success panel 13, shown after a completed purchase. SetSuccesPaymentPanel leaves it for
    /// lastPanel.
    /// </summary>
    public GameObject panelBuySucces;

	/// <summary>
	/// Fills and opens the confirmation dialog for a bike or upgrade purchase without spending
	/// anything. An upgrade already at level 5 opens no dialog, so a maxed control does not
	/// respond.
	/// </summary>
	public void BuyMotorbikeItem (int buyId) {
		whichBuyIsClicked = buyId;
		switch (whichBuyIsClicked) {		
		case 0:
			panelBuyMotorbikeItem.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name;
			panelBuyMotorbikeValue.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price.ToString ();
			SetCurrentPanel(9);
			break;
			
		case 1:
			if( motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel < 5){
				// The title carries the current level number, so power level 2 shows "POWER
				// UPGRADE 2".
				panelBuyUpgradeItem.text = "POWER UPGRADE " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel.ToString();
				// The dialog shows the garage's price for this level, Upgrade1–Upgrade4, which
				// is what the Buy…Upgrade methods charge.
				panelBuyUpgradeValue.text = panelGarage.buyPowerValue.text;
				LogoUpgrade.GetComponent<Image>().sprite = upgradeSprites [0];
				SetCurrentPanel(10);
			}
			break;
			
		case 2:
			if( motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel < 5){
				panelBuyUpgradeItem.text = "HANDLING UPGRADE " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel.ToString();
				panelBuyUpgradeValue.text = panelGarage.buyHandlingValue.text;
				LogoUpgrade.GetComponent<Image>().sprite = upgradeSprites [1];
				SetCurrentPanel(10);
			}
			break;
			
		case 3:
			if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel < 5){
				panelBuyUpgradeItem.text = "BRAKING UPGRADE " + motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel.ToString();
				panelBuyUpgradeValue.text = panelGarage.buyBrakingValue.text;
				LogoUpgrade.GetComponent<Image>().sprite = upgradeSprites [2];
				SetCurrentPanel(10);
			}
			break;
			
		default:
			break;			
		}
	}
	
	/// <summary>
	/// Charges the price for the current handling level, Upgrade1 at level 1 up to Upgrade4 at
	/// level 4, if the balance covers it; it then raises the level, adds 5 to handling and saves
	/// the balance. Otherwise it opens the coin shop with the shortfall. Either way the level is
	/// written to PlayerPrefs afterwards and the header is reloaded from DBManager.
	/// </summary>
	public void BuyMotorbikeHandlingUpgrade () {
		switch (motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel) {
		case 1:
			// With Upgrade1 at 200 and a balance of 350, the purchase succeeds and leaves 150.
			// With a balance of 150 it fails and youNeedMoney becomes -50.
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1){						
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingUpgradeLevel();				
				// Adding 5 keeps handling equal to LoadMotorbikesArrayClass's MINhandling +
				// HandlingLevel * 5 only if the level call just above raised HandlingLevel by one.
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				// SetMotorbikesValues runs after the level change, so the garage already shows the
				// new level and the next price when the player returns from the success panel.
				SetMotorbikesValues();
				SetCurrentPanel(13);
			}
			else{
				// Switching to the shop resets the balance label's position and hides the
				// shortfall text, so the lines below must come after it to show the shortfall
				// layout.
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 2:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2){						
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingUpgradeLevel();				
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();
				SetCurrentPanel(13);
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 3:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3){				
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingUpgradeLevel();				
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();
				SetCurrentPanel(13);
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 4:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4){				
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingUpgradeLevel();				
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().handling += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();
				SetCurrentPanel(13);
				// Sets MAX after the fourth purchase, whatever SetMotorbikesValues wrote for the
				// new level.
				panelGarage.buyHandlingValue.text = "MAX";
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		default:
			break;
		}
		// Stored under the bike's Name plus "handlinglevel", the key LoadMotorbikesArrayClass
		// reads back. When the purchase failed, the unchanged level is simply written again.
		PlayerPrefs.SetInt(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name + "handlinglevel", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().HandlingLevel);
		SetTopPanelValues ();
	}
	
	/// <summary>
	/// Same flow as BuyMotorbikeHandlingUpgrade, for braking: the price follows BrakingLevel,
	/// success adds 5 to braking, and the level is stored under the bike's Name plus
	/// "brakinglevel".
	/// </summary>
	public void BuyMotorbikeBrakingUpgrade () {
		switch (motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel) {
			case 1:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1){						
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingUpgradeLevel();				
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();
				SetCurrentPanel(13);
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 2:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2){						
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingUpgradeLevel();				
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();
				SetCurrentPanel(13);
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 3:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3){				
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingUpgradeLevel();				
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();
				SetCurrentPanel(13);
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 4:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4){				
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingUpgradeLevel();				
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().braking += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();
				SetCurrentPanel(13);
				panelGarage.buyBrakingValue.text = "MAX";
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		default:
			break;
		}		
		PlayerPrefs.SetInt(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name + "brakinglevel", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().BrakingLevel);
		SetTopPanelValues ();		
	}
	
	/// <summary>
	/// Same flow as BuyMotorbikeHandlingUpgrade, for power: the price follows PowerLevel, success
	/// adds 5 to power, and the level is stored under the bike's Name plus "powerlevel".
	/// </summary>
	public void BuyMotorbikePowerUpgrade () {
		switch (motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel) {
		case 1:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1){						
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerUpgradeLevel();			
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();				
				SetCurrentPanel(13);
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade1;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 2:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2){						
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerUpgradeLevel();			
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();				
				SetCurrentPanel(13);
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade2;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 3:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3){				
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerUpgradeLevel();			
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();				
				SetCurrentPanel(13);
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade3;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 4:
			if(mymoney >= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4){				
				mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerUpgradeLevel();			
				motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().power += 5;
				DBManager.SetFunds("MyMoney", mymoney);
				SetMotorbikesValues();				
				SetCurrentPanel(13);
				panelGarage.buyPowerValue.text = "MAX";
			}
			else{
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Upgrade4;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		default:
			break;
		}	
		
		PlayerPrefs.SetInt(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name + "powerlevel", motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().PowerLevel);
		SetTopPanelValues ();
	}
	
	/// <summary>
	/// Buys the bike shown in the garage if its price does not exceed the balance, making it owned
	/// and the chosen bike. Panel 9 set lastPanel to the garage, so SetSuccesPaymentPanel returns
	/// there after the success panel.
	/// </summary>
	public void BuyMotorbike () {
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price <= mymoney){
			mymoney -= motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price;
			motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Bought = true;
			// Ownership is stored under MotorbikeGUIDetails.Name, the key LoadMotorbikesArrayClass
			// checks, so the purchase survives a restart and not only the in-memory Bought flag.
			PlayerPrefs.SetInt(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Name, 1);			
			PlayerPrefs.SetInt("MotorChoosed",currentBikeNumber);
			DBManager.SetFunds("MyMoney", mymoney);
			SetCurrentPanel(13);
			SetTopPanelValues ();
			// SetMotorbikesValues now sees Bought set and replaces the buy button with customize
			// and the upgrade controls.
			SetMotorbikesValues();
		}
		else{
			SetCurrentPanel(5);
			shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
			shopYouNeedText.gameObject.SetActive(true);
			// A price of 1000 against a balance of 400 gives youNeedMoney -600, which the shop
			// shows as the missing amount.
			youNeedMoney = mymoney - motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().price;
			shopYouNeedText.text = youNeedMoney.ToString("N0");
		}
	}
	
	//---------Functions for GUI Behaviour-------------
	
	//--------MAIn Menu funcs-------
	
	public void CheckArrayEnds () {
		// Hides the next arrow on the last bike and the previous arrow on the first; bikes in
		// between show both arrows.
		if(currentBikeNumber ==motorbikes.Length-1){
			panelGarage.nextMotorbike.gameObject.SetActive(false);
			panelGarage.previousMotorbike.gameObject.SetActive(true);
		}
		else if(currentBikeNumber ==0){
			panelGarage.nextMotorbike.gameObject.SetActive(true);
			panelGarage.previousMotorbike.gameObject.SetActive(false);
		}
		else{
			panelGarage.nextMotorbike.gameObject.SetActive(true);
			panelGarage.previousMotorbike.gameObject.SetActive(true);
		}	
	}

	/// <summary>
	/// Moves to the next bike, stopping at the last index, and refreshes the arrows, garage values
	/// and model. Only an owned bike becomes the stored choice, and choosing one also resets the
	/// stored and current rider to 0; an unowned bike is only previewed.
	/// </summary>
	public void ClickNextMotorbike () {
		if(currentBikeNumber < motorbikes.Length-1 ){
			currentBikeNumber++;
		}
		else{
			currentBikeNumber = motorbikes.Length-1;
		}
		CheckArrayEnds ();
		SetMotorbikesValues ();
		TurnOnMotorbike (currentBikeNumber);
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Bought){
			PlayerPrefs.SetInt("MotorChoosed",currentBikeNumber);
			PlayerPrefs.SetInt("PlayerChoosed",0);
			currentPlayerNumber = 0;
		}
	}
	
	/// <summary>
	/// Mirror of ClickNextMotorbike, stopping at index 0, with the same rule that only an owned
	/// bike is stored as chosen.
	/// </summary>
	public void ClickPreviousMotorbike (){
		if(currentBikeNumber > 0){
			currentBikeNumber--;
		}
		else{
			currentBikeNumber = 0;
		}
		CheckArrayEnds ();
		SetMotorbikesValues ();
		TurnOnMotorbike (currentBikeNumber);	
		if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().Bought){				
			PlayerPrefs.SetInt("MotorChoosed",currentBikeNumber);
			PlayerPrefs.SetInt("PlayerChoosed",0);
			currentPlayerNumber = 0;
		}
	}
	
	
	//---------MODES--------
	public void SelectCurrentMode (int tempMode) {
		// Highlights one of the five mode tabs: the chosen tab gets a white label and image, the
		// others black text and the greyTemp fill. It shows the matching bottom panel and stores
		// "GameMode" as tempMode plus one, so Traffic (1) stores 2 for SetLoadingPanel to read.
		// greyTemp has the same colour values as LoadingPanel.blueTemp. A value outside 0 to 4
		// changes nothing.
		Color greyTemp = new Color(0.164705882f,0.525490196f,0.819607843f,1.0f);
		switch(tempMode){
		
		case 0:
			panelMode.FreeRide.isOn = true;
			panelMode.Traffic.isOn = false;
			panelMode.Collect.isOn = false;
			panelMode.Trial.isOn = false;
            panelMode.Derby.isOn = false;
            // FindChild looks for direct children named "Label" and "Image", so each toggle needs
            // children with exactly those names.
            panelMode.FreeRide.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelMode.Traffic.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Collect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Trial.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
            panelMode.Derby.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;

            panelMode.FreeRide.transform.FindChild("Image").gameObject.GetComponent<Image>().color = Color.white;
			panelMode.Traffic.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Collect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Trial.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
            panelMode.Derby.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;

            panelMode.PanelBottomFreeride.SetActive(true);
			panelMode.PanelBottomTraffic.SetActive(false);
			panelMode.PanelBottomCollect.SetActive(false);
			panelMode.PanelBottomTrial.SetActive(false);
            panelMode.PanelBottomDerby.SetActive(false);

            PlayerPrefs.SetInt("GameMode", 1);

			break;
			
		case 1:
			panelMode.FreeRide.isOn = false;
			panelMode.Traffic.isOn = true;
			panelMode.Collect.isOn = false;
			panelMode.Trial.isOn = false;
			panelMode.Derby.isOn = false;

			panelMode.FreeRide.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Traffic.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelMode.Collect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Trial.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Derby.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;

			panelMode.FreeRide.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Traffic.transform.FindChild("Image").gameObject.GetComponent<Image>().color = Color.white;
			panelMode.Collect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Trial.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Derby.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			
			panelMode.PanelBottomFreeride.SetActive(false);
			panelMode.PanelBottomTraffic.SetActive(true);
			panelMode.PanelBottomCollect.SetActive(false);
			panelMode.PanelBottomTrial.SetActive(false);
			panelMode.PanelBottomDerby.SetActive(false);

			PlayerPrefs.SetInt("GameMode", 2);
			break;
			
		case 2:
			panelMode.FreeRide.isOn = false;
			panelMode.Traffic.isOn = false;
			panelMode.Collect.isOn = true;
			panelMode.Trial.isOn = false;
			panelMode.Derby.isOn = false;
			
			panelMode.FreeRide.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Traffic.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Collect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelMode.Trial.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Derby.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			
			panelMode.FreeRide.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Traffic.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Collect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = Color.white;
			panelMode.Trial.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Derby.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			
			panelMode.PanelBottomFreeride.SetActive(false);
			panelMode.PanelBottomTraffic.SetActive(false);
			panelMode.PanelBottomCollect.SetActive(true);
			panelMode.PanelBottomTrial.SetActive(false);
			panelMode.PanelBottomDerby.SetActive(false);
			
			PlayerPrefs.SetInt("GameMode", 3);
			break;
			
		case 3:
			panelMode.FreeRide.isOn = false;
			panelMode.Traffic.isOn = false;
			panelMode.Collect.isOn = false;
			panelMode.Trial.isOn = true;
			panelMode.Derby.isOn = false;
			
			panelMode.FreeRide.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Traffic.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Collect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Trial.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelMode.Derby.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			
			panelMode.FreeRide.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Traffic.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Collect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Trial.transform.FindChild("Image").gameObject.GetComponent<Image>().color = Color.white;
			panelMode.Derby.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			
			panelMode.PanelBottomFreeride.SetActive(false);
			panelMode.PanelBottomTraffic.SetActive(false);
			panelMode.PanelBottomCollect.SetActive(false);
			panelMode.PanelBottomTrial.SetActive(true);
			panelMode.PanelBottomDerby.SetActive(false);
			
			PlayerPrefs.SetInt("GameMode", 4);

			break;
			
		case 4:
			panelMode.FreeRide.isOn = false;
			panelMode.Traffic.isOn = false;
			panelMode.Collect.isOn = false;
			panelMode.Trial.isOn = false;
			panelMode.Derby.isOn = true;
			
			panelMode.FreeRide.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Traffic.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Collect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Trial.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelMode.Derby.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			
			panelMode.FreeRide.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Traffic.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Collect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Trial.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelMode.Derby.transform.FindChild("Image").gameObject.GetComponent<Image>().color = Color.white;
			
			panelMode.PanelBottomFreeride.SetActive(false);
			panelMode.PanelBottomTraffic.SetActive(false);
			panelMode.PanelBottomCollect.SetActive(false);
			panelMode.PanelBottomTrial.SetActive(false);
			panelMode.PanelBottomDerby.SetActive(true);
			
			PlayerPrefs.SetInt("GameMode", 5);
			break;
			
		
		default:
			break;
		}
	}	
	
	/// <summary>
	/// Shows one screen by number and hides the others: 0 main, 1 garage, 2 mode select, 3 loading,
	/// 4 exit dialog, 5 coin shop, 6 settings, 7 customize, 8 statistics, 9 to 11 the bike, upgrade
	/// and skin buy dialogs, 12 rewards, 13 purchase success. Cases also set currentPanel and, for
	/// most screens, a fixed lastPanel for back navigation. An unknown number does nothing.
	/// </summary>
	public void SetCurrentPanel (int temp) {
		switch (temp) {
		case 0:
			ChangeCameraPosition(0);
			// Switching the header off and on makes Unity run OnDisable and then OnEnable on its
			// components, so anything they refresh on enable is redrawn.
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(true);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
			downloadImage.SetActive(true);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 0;
			break;
			
		case 1:
			// The garage restores the equipped skins, refreshes its values and arrows, then moves
			// the camera. ChangeCameraPosition(1) also hides the rider model that the customize
			// screen may have left visible.
			SetTextureGarage ();
			SetMotorbikesValues ();
			CheckArrayEnds ();
			ChangeCameraPosition(1);
			motorbikeModels[currentBikeNumber].SetActive(true);
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(true);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 1;
			lastPanel = 0;
			break;
			
		case 2:
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(true);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			// Entering mode select resets the selection to Freeride, so "GameMode" becomes 1 each
			// time the screen opens.
			SelectCurrentMode(0);
			currentPanel = 2;
			lastPanel = 1;
			break;
						
		case 3:
			// Reads the stored mode, or 1 if none is stored, and fills the loading screen before
			// it is shown.
			int gameMode = PlayerPrefs.GetInt("GameMode", 1);
			SetLoadingPanel (gameMode);
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(true);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 3;
			
			break;
			
		// The exit dialog hides the header. With lastPanel set to 0, Escape or the back button
		// returns to the main menu.
		case 4:
			panelTop.TopPanelprefab.SetActive(false);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
			panelExit.SetActive(true);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 4;
			lastPanel = 0;
			break;
			
		case 5:
			// Records the screen under the overlay as the back target and resets the shop to its
			// plain layout: balance label at (-100,-25), shortfall hidden and set to zero. A
			// failed purchase changes this layout after the call.
			lastPanel = currentPanel;			
			shopYouHaveText.text = mymoney.ToString("N0");
			shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100,-25);
			shopYouNeedText.gameObject.SetActive(false);
			shopYouNeedText.text = "0";
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
			panelExit.SetActive(false);
			panelCoin.SetActive(true);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			break;
		case 6:
			// Syncs the settings toggles with PlayerPrefs each time the screen opens.
			SetSettingPanelDefaultValues();
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
			downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(true);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 6;
			lastPanel = 0;
			
			break;
			
		case 7:
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(true);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 7;
			lastPanel = 1;
			
			break;
			
		case 8:
			// Reloads the statistics and the sign-in state before the screen becomes visible.
			SetGameServicePanel ();
			panelTop.TopPanelprefab.SetActive(false);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(true);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 8;
			lastPanel = 0;
			break;
			
		case 9:
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(true);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 9;
			lastPanel = 1;
			break;
			
		case 10:
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(true);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 10;
			lastPanel = 1;
			break;
			
		case 11:
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(true);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(false);
			currentPanel = 11;
			// Backing out of the skin dialog returns to the customize screen (7).
			lastPanel = 7;
			break;
			
		case 12:
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(true);
			panelBuySucces.SetActive(false);
			currentPanel = 12;
			lastPanel = 0;
			break;
			
		case 13:
			panelTop.TopPanelprefab.SetActive(false);
			panelTop.TopPanelprefab.SetActive(true);
			panelMain.SetActive(false);
			panelGarage.garagePrefab.SetActive(false);
			panelMode.ModePanelprefab.SetActive(false);
			panelLoading.LoadingPrefab.SetActive(false);
            panelExit.SetActive(false);
            panelCoin.SetActive(false);
            downloadImage.SetActive(false);
			panelSettings.SettingPanelprefab.SetActive(false);
			panelCustomize.CustomizePanelprefab.SetActive(false);			
			panelGameService.panelServicePrefab.SetActive(false);
			panelBuyMotorbike.SetActive(false);
			panelBuyUpgrade.SetActive(false);
			panelBuyTexture.SetActive(false);
			panelRewards.SetActive(false);
			panelBuySucces.SetActive(true);
			// lastPanel stays as the buy dialog set it, so SetSuccesPaymentPanel returns to the
			// garage after a bike or upgrade purchase, and to customize after a skin purchase.
			currentPanel = 13;
			break;
			
			
		default:
			break;
		}	
	}
	
	/// <summary>
	/// Fills the loading screen for a stored mode from 1 to 5: title, mission image
	/// missionSprites[mode - 1], tips and the start button. For any other value the texts keep
	/// their previous contents, although the screen is still activated.
	/// </summary>
	public void SetLoadingPanel (int mode) {
		panelLoading.LoadingPrefab.SetActive(true);			
		switch (mode) {
		case 1:				
			panelLoading.TipsText.text = string.Empty;
			panelLoading.LoadingText.color = panelLoading.blueTemp;
			panelLoading.LoadingText.text = "LOADING...";
			panelLoading.ModeText.text = "Freeride Mode";
			panelLoading.MissionImage.SetActive(true);			
			panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites [0];
			panelLoading.TapToStartButton.SetActive (true);
			panelLoading.TipsText.text = "• Found the 5 hidden place in the world\n• Collect the object and get 500 coin\n• Ride as long as you can to get coin\n• Be the fastest int the world";
			break;
		
		case 2:
			panelLoading.TipsText.text = string.Empty;
			panelLoading.LoadingText.color = panelLoading.blueTemp;
			panelLoading.LoadingText.text = "LOADING...";
			panelLoading.ModeText.text = "Traffic Mode";
			panelLoading.MissionImage.SetActive(true);
			panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites [1];
			panelLoading.TapToStartButton.SetActive(true);
			panelLoading.TipsText.text = "• Found the traffic int the world\n• Try to damage the traffic vehicle\n• Ride as long as you can to get coin\n• Be the fastest int the world";
			break;
		
		case 3:
			panelLoading.TipsText.text = string.Empty;
			panelLoading.LoadingText.color = panelLoading.blueTemp;
			panelLoading.LoadingText.text = "LOADING...";
			panelLoading.ModeText.text = "Collect Mode";
			panelLoading.MissionImage.SetActive(true);
			panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites [2];
			panelLoading.TapToStartButton.SetActive(true);
			panelLoading.TipsText.text = "• Found the hidden coins in the world\n• Collect the coins and get 100 coin\n• Ride as long as you can to get coin\n• Be the fastest int the world";
			break;
		
		case 4:
			panelLoading.TipsText.text = string.Empty;
			panelLoading.LoadingText.color = panelLoading.blueTemp;
			panelLoading.LoadingText.text = "LOADING...";
			panelLoading.ModeText.text = "Trial Mode";
			panelLoading.MissionImage.SetActive(true);
			panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites [3];
			panelLoading.TapToStartButton.SetActive(true);
			panelLoading.TipsText.text = "• Found the trial objects in the world\n• Collect the coins and get 500 coin for them\n• Ride as long as you can to get coin\n• Be the fastest int the world";
			break;
			
		case 5:
			panelLoading.TipsText.text = string.Empty;
			panelLoading.LoadingText.color = panelLoading.blueTemp;
			panelLoading.LoadingText.text = "LOADING...";
			panelLoading.ModeText.text = "Derby Mode";
			panelLoading.MissionImage.SetActive(true);
			panelLoading.MissionImage.GetComponent<Image>().sprite = panelLoading.missionSprites [4];
			panelLoading.TapToStartButton.SetActive(true);
			panelLoading.TipsText.text = "• Found the other cars in the world\n• Be carefull they attack you\n• Damage the derby vehicle to get 100 coin\n• Ride as long as you can to get coin\n• Be the fastest int the world";
			break;
			

		default:
			break;
		}
	}
	
	
	/// <summary>
	/// Puts the equipped bike skin, rider skin and helmet on their materials, reading each index
	/// from PlayerPrefs with the matching field as fallback. It does not check ownership, and each
	/// stored index must lie inside its texture array.
	/// </summary>
	public void SetTexture () {
		//Motorbike
		int _int1 = PlayerPrefs.GetInt (motorbikes [currentBikeNumber].name + "currentMotorBodyTexture", currentMotorTextureNumber);		
		motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodymaterial.mainTexture = motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [_int1].bodyTexture;
		
		//Player body
		int _int2 = PlayerPrefs.GetInt (players [currentPlayerNumber].name + "currentPlayerBodyTexture", currentPlayerBodyTextureNumber);
		players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyMaterial.mainTexture = players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [_int2].bodyTexture;
		
		//Player Helmet
		int _int3 = PlayerPrefs.GetInt (players [currentPlayerNumber].name + "currentPlayerHelmetTexture", currentPlayerHelmetTextureNumber);
		players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetMaterial.mainTexture = players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [_int3].bodyTexture;
	}
	
	/// <summary>
	/// Same lookup as SetTexture, but a stored skin is applied only if its bought flag is set. On
	/// entering the garage, an owned equipped skin replaces whatever preview the customize screen
	/// left on the material.
	/// </summary>
	public void SetTextureGarage () {
		//Motorbike
		int _int1 = PlayerPrefs.GetInt (motorbikes [currentBikeNumber].name + "currentMotorBodyTexture", currentMotorTextureNumber);

		if(motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [_int1].bought){
			motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodymaterial.mainTexture = motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [_int1].bodyTexture;
		}
			
		
		//Player body
		int _int2 = PlayerPrefs.GetInt (players [currentPlayerNumber].name + "currentPlayerBodyTexture", currentPlayerBodyTextureNumber);

		if(players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [_int2].bought){
			players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyMaterial.mainTexture = players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [_int2].bodyTexture;
		}

		//Player Helmet
		int _int3 = PlayerPrefs.GetInt (players [currentPlayerNumber].name + "currentPlayerHelmetTexture", currentPlayerHelmetTextureNumber);

		if(players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [_int3].bought){
			players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetMaterial.mainTexture = players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [_int3].bodyTexture;
		}

	}
	
	
	
	/// <summary>
	/// Equips the previewed skin of the current part if it is owned: its index is stored as the
	/// equipped one and the buttons are refreshed so the active indicator appears. An unowned
	/// preview is ignored.
	/// </summary>
	public void UseTextureButton () {
		switch (customizeMode) {
		case 1:
			if (motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [currentMotorTextureNumber].bought) {
				PlayerPrefs.SetInt (motorbikes [currentBikeNumber].name + "currentMotorBodyTexture", currentMotorTextureNumber);
				SetCustomizeModePanel_Motor (currentMotorTextureNumber);
			}
			break;
			
		case 2:
			if (players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [currentPlayerBodyTextureNumber].bought) {
				PlayerPrefs.SetInt (players [currentPlayerNumber].name + "currentPlayerBodyTexture", currentPlayerBodyTextureNumber);
				SetCustomizeModePanel_Player (currentPlayerBodyTextureNumber);
			}			
			break;
			
		case 3:
			if (players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [currentPlayerHelmetTextureNumber].bought) {
				PlayerPrefs.SetInt (players [currentPlayerNumber].name + "currentPlayerHelmetTexture", currentPlayerHelmetTextureNumber);
				SetCustomizeModePanel_Helmet (currentPlayerHelmetTextureNumber);
			}
			break;
			
		default:
			break;			
		}	
	}
	
	/// <summary>
	/// Fills the skin purchase dialog with the part name and the price of the previewed index, then
	/// opens it as panel 11. Nothing is spent here.
	/// </summary>
	public void BuyTexturePanel () {
		switch (customizeMode) {
		case 1:
			        panelBuyTextureItem.text = "MOTOR SKIN";
					panelBuyTextureValue.text = motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [currentMotorTextureNumber].price.ToString ();
			break;
			
		case 2:
			        panelBuyTextureItem.text = "PLAYER SKIN";
					panelBuyTextureValue.text = players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [currentPlayerBodyTextureNumber].price.ToString ();
			break;
			
		case 3:
            panelBuyTextureItem.text = "HELMET SKIN";
					panelBuyTextureValue.text = players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [currentPlayerHelmetTextureNumber].price.ToString ();
			break;
			
		default:
			break;
		}
		SetCurrentPanel(11);
	}
	
	/// <summary>
	/// Buys the skin whose index the part's component last recorded through its
	/// SetCustomizeModePanel_ method. On success it deducts the price, marks the skin owned and
	/// equipped in memory and in PlayerPrefs, saves the balance and shows the success panel.
	/// Otherwise it opens the shop with the shortfall.
	/// </summary>
	public void BuyTextureButton () {
        Debug.Log(customizeMode);
		switch (customizeMode) {
		case 1:
			// SetCustomizeModePanel_Motor set currentTexture to the index last passed to it. For a
			// preview that came through ChangeCustomizeBodyTexture, this is the same index
			// BuyTexturePanel priced.
			int _int1 = motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().currentTexture;
			if (mymoney >= motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [_int1].price) {
				mymoney -= motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [_int1].price;
				motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [_int1].bought = true;							
				
				PlayerPrefs.SetInt (motorbikes [currentBikeNumber].name + "currentMotorBodyTexture", _int1);
				// Writes both the equipped index and the owned flag, the keys that SetTexture and
				// SetMotorbikesValues read back.
				PlayerPrefs.SetInt (motorbikes [currentBikeNumber].name + "MotorBodyTexture"+ _int1, 1);
				DBManager.SetFunds("MyMoney", mymoney);
				SetCustomizeModePanel_Motor(_int1);
				SetCurrentPanel(13);
				// Re-entering bike mode previews the newly equipped index again, which refreshes
				// the thumbnails, toggles and buttons.
				SelectCustomizeMode (1);
				SetTopPanelValues ();
			} else {
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - motorbikes [currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [_int1].price;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 2:
			int  _int2 = players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().currentBodyTexture;
			if (mymoney >= players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [_int2].price) {
				mymoney -= players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [_int2].price;
				players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [_int2].bought = true;							
				
				PlayerPrefs.SetInt (players [currentPlayerNumber].name + "currentPlayerBodyTexture", _int2);
				PlayerPrefs.SetInt (players [currentPlayerNumber].name + "PlayerBodyTexture"+ _int2, 1);
				DBManager.SetFunds("MyMoney", mymoney);
				SetCustomizeModePanel_Player(_int2);
				SetCurrentPanel(13);
				SetTopPanelValues ();
			} else {
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);				
				youNeedMoney = mymoney - players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [_int2].price;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		case 3:
			int  _int3 = players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().currentHelmetTexture;
			if (mymoney >= players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [_int3].price) {
				mymoney -= players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [_int3].price;
				players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [_int3].bought = true;							

				PlayerPrefs.SetInt (players [currentPlayerNumber].name + "currentPlayerHelmetTexture", _int3);
				PlayerPrefs.SetInt (players [currentPlayerNumber].name + "PlayerHelmetTexture"+ players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().currentHelmetTexture, 1);
				DBManager.SetFunds("MyMoney", mymoney);
				SetCustomizeModePanel_Helmet(_int3);
				SetCurrentPanel(13);
				SelectCustomizeMode (3);
				SetTopPanelValues ();
			} else {	
				SetCurrentPanel(5);
				shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-120,-35);
				shopYouNeedText.gameObject.SetActive(true);
				youNeedMoney = mymoney - players [currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [_int3].price;
				shopYouNeedText.text = youNeedMoney.ToString("N0");
			}
			break;
			
		default:
			break;
		}
	}
	
	/// <summary>
	/// Closes the success panel by returning to lastPanel, which the buy dialog set before the
	/// purchase.
	/// </summary>
	public void SetSuccesPaymentPanel () {
		SetCurrentPanel(lastPanel);
	}
	
	/// <summary>
	/// Customize screen widgets: buy, owned-but-not-equipped and equipped indicators, lock icons
	/// for skins 1 to 3, the three part tabs, and the thumbnails Select1 to Select4 for skin
	/// indices 0 to 3.
	/// </summary>
	[Serializable]
	public class CustomizePanel{
		public GameObject 		CustomizePanelprefab;
		public GameObject 		buyPanel;
		public GameObject 		itsYoursPanel;
		public GameObject 		activePanel;
		public GameObject 		lockImage1;
		public GameObject 		lockImage2;
		public GameObject 		lockImage3;
		public Text 			priceValueText;
		public Toggle 			MotorSelect;
		public Toggle 			PlayerSelect;
		public Toggle 			HelmetSelect;
		public Toggle 			Select1;
		public Toggle 			Select2;
		public Toggle 			Select3;
		public Toggle 			Select4;
	}
	public CustomizePanel panelCustomize;

	/// <summary>
	/// Updates the lock icons for the bike's skins, records actualTemp as the component's
	/// currentTexture, and picks one of three button states: owned and equipped shows the active
	/// indicator, owned but not equipped shows the its-yours panel, and not owned shows buy with
	/// the price. Ownership and price are read through currentMotorTextureNumber, so callers set it
	/// to actualTemp first, as ChangeCustomizeBodyTexture and UseTextureButton do.
	/// </summary>
	private void SetCustomizeModePanel_Motor (int actualTemp) {
		//---------Set Images
		for (int i = 0; i < motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures.Length; i++) {
			if(motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures[i].bought){
				// Skin 0 has no lock icon. Indices 1 to 3 map to lockImage1 to lockImage3, and
				// higher indices are ignored.
				if(i==1){panelCustomize.lockImage1.SetActive(false);	}
				if(i==2){panelCustomize.lockImage2.SetActive(false);	}
				if(i==3){panelCustomize.lockImage3.SetActive(false);	}
			}
			else
			{
				if(i==1){panelCustomize.lockImage1.SetActive(true);	}
				if(i==2){panelCustomize.lockImage2.SetActive(true);	}
				if(i==3){panelCustomize.lockImage3.SetActive(true);	}
			}
		}
		//---------Set current texture values
		motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().currentTexture = actualTemp;
		
		//---------Set buttons
		int _int = PlayerPrefs.GetInt (motorbikes[currentBikeNumber].name + "currentMotorBodyTexture", currentMotorTextureNumber);
		bool _boo = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [currentMotorTextureNumber].bought;
		
		panelCustomize.priceValueText.text = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails> ().bodytextures [currentMotorTextureNumber].price.ToString();
		if (_boo) {
			// With skin 0 equipped, previewing skin 0 shows the active indicator, previewing owned
			// skin 2 shows the its-yours panel, and previewing unowned skin 3 shows buy with its
			// price.
			if (actualTemp == _int) {
				panelCustomize.buyPanel.SetActive (false);
				panelCustomize.activePanel.SetActive (true);
				panelCustomize.itsYoursPanel.SetActive (false);
			} else {
				panelCustomize.buyPanel.SetActive (false);
				panelCustomize.activePanel.SetActive (false);
				panelCustomize.itsYoursPanel.SetActive (true);
			}
		} else {
			panelCustomize.buyPanel.SetActive (true);
			panelCustomize.activePanel.SetActive (false);
			panelCustomize.itsYoursPanel.SetActive (false);
		}
	}
	
	/// <summary>
	/// Same button logic as SetCustomizeModePanel_Motor, for the rider's body skins, keyed by the
	/// player GameObject name and read through currentPlayerBodyTextureNumber.
	/// </summary>
	private void SetCustomizeModePanel_Player (int actualTemp) {
		//---------Set Images
		for (int i = 0; i < players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures.Length; i++) {
			if(players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures[i].bought){
				if(i==1){panelCustomize.lockImage1.SetActive(false);	}
				if(i==2){panelCustomize.lockImage2.SetActive(false);	}
				if(i==3){panelCustomize.lockImage3.SetActive(false);	}
			}
			else
			{
				if(i==1){panelCustomize.lockImage1.SetActive(true);	}
				if(i==2){panelCustomize.lockImage2.SetActive(true);	}
				if(i==3){panelCustomize.lockImage3.SetActive(true);	}
			}
		}
		//---------Set current texture values
		players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().currentBodyTexture = actualTemp;
		
		//---------Set buttons
		int _int = PlayerPrefs.GetInt (players[currentPlayerNumber].name + "currentPlayerBodyTexture",currentPlayerBodyTextureNumber);		
		bool _boo = players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [currentPlayerBodyTextureNumber].bought;
		
		panelCustomize.priceValueText.text = players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyTextures [currentPlayerBodyTextureNumber].price.ToString();
		if (_boo) {
			if (actualTemp == _int) {
				panelCustomize.buyPanel.SetActive (false);
				panelCustomize.activePanel.SetActive (true);
				panelCustomize.itsYoursPanel.SetActive (false);
			} else {
				panelCustomize.buyPanel.SetActive (false);
				panelCustomize.activePanel.SetActive (false);
				panelCustomize.itsYoursPanel.SetActive (true);
			}
		} else {
			panelCustomize.buyPanel.SetActive (true);
			panelCustomize.activePanel.SetActive (false);
			panelCustomize.itsYoursPanel.SetActive (false);
		}
	}
	
	/// <summary>
	/// Same button logic for helmets, using helmetTextures and currentPlayerHelmetTextureNumber.
	/// </summary>
	private void SetCustomizeModePanel_Helmet (int actualTemp) {
		//---------Set Images
		for (int i = 0; i < players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures.Length; i++) {
			if(players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures[i].bought){
				if(i==1){panelCustomize.lockImage1.SetActive(false);	}
				if(i==2){panelCustomize.lockImage2.SetActive(false);	}
				if(i==3){panelCustomize.lockImage3.SetActive(false);	}
			}
			else
			{
				if(i==1){panelCustomize.lockImage1.SetActive(true);	}
				if(i==2){panelCustomize.lockImage2.SetActive(true);	}
				if(i==3){panelCustomize.lockImage3.SetActive(true);	}
			}
		}
		//---------Set current texture values
		players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().currentHelmetTexture = actualTemp;
		
		//---------Set buttons
		int _int = PlayerPrefs.GetInt (players[currentPlayerNumber].name + "currentPlayerHelmetTexture", currentPlayerHelmetTextureNumber);
		bool _boo = players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [currentPlayerHelmetTextureNumber].bought;
		
		panelCustomize.priceValueText.text = players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetTextures [currentPlayerHelmetTextureNumber].price.ToString();
		if (_boo) {
			if (actualTemp == _int) {
				panelCustomize.buyPanel.SetActive (false);
				panelCustomize.activePanel.SetActive (true);
				panelCustomize.itsYoursPanel.SetActive (false);
			} else {
				panelCustomize.buyPanel.SetActive (false);
				panelCustomize.activePanel.SetActive (false);
				panelCustomize.itsYoursPanel.SetActive (true);
			}
		} else {
			panelCustomize.buyPanel.SetActive (true);
			panelCustomize.activePanel.SetActive (false);
			panelCustomize.itsYoursPanel.SetActive (false);
		}
	}
	
	/// <summary>
	/// Restores the equipped skins on all three materials with SetTexture, then updates the buttons
	/// for the part chosen by customizeMode.
	/// </summary>
	public void SetCustomizeModePanel(int actualTemp) {
		
		SetTexture ();
		
		switch (customizeMode) {
		case 1:
			SetCustomizeModePanel_Motor(actualTemp);
			break;
		case 2:
			SetCustomizeModePanel_Player(actualTemp);
			break;		
		case 3:
			SetCustomizeModePanel_Helmet(actualTemp);
			break;		
		default:
			break;
		}
	}
	
	/// <summary>
	/// Switches the customize screen to a part. It records customizeMode, reloads the rider index
	/// from "PlayerChoosed", highlights the tab, moves the camera and shows either the bike or the
	/// rider model. It then previews the part's equipped skin through ChangeCustomizeBodyTexture,
	/// which switches on customizeMode, so the mode must be assigned first.
	/// </summary>
	public void SelectCustomizeMode (int customizeTemp) {		
		Color greyTemp = new Color(0.164705882f,0.525490196f,0.819607843f,1.0f);
		customizeMode = customizeTemp;	
		currentPlayerNumber = PlayerPrefs.GetInt("PlayerChoosed", 0);
		
		switch (customizeTemp) {
		
		case 1:			
			panelCustomize.MotorSelect.isOn = true;
			panelCustomize.PlayerSelect.isOn = false;
			panelCustomize.HelmetSelect.isOn = false;
			panelCustomize.MotorSelect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelCustomize.PlayerSelect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelCustomize.HelmetSelect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			
			panelCustomize.MotorSelect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = Color.white;
			panelCustomize.PlayerSelect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelCustomize.HelmetSelect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			ChangeCameraPosition(2);
			// Bike mode hides the rider model and shows the bike; the rider and helmet modes below
			// do the opposite.
			playerModels[currentPlayerNumber].SetActive(false);
			motorbikeModels[currentBikeNumber].SetActive(true);
			ChangeCustomizeBodyTexture(PlayerPrefs.GetInt(motorbikes[currentBikeNumber].name + "currentMotorBodyTexture",currentMotorTextureNumber));
			break;
			
		case 2:
			panelCustomize.MotorSelect.isOn = false;
			panelCustomize.PlayerSelect.isOn = true;
			panelCustomize.HelmetSelect.isOn = false;
			panelCustomize.MotorSelect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelCustomize.PlayerSelect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelCustomize.HelmetSelect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			
			panelCustomize.MotorSelect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelCustomize.PlayerSelect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = Color.white;
			panelCustomize.HelmetSelect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			ChangeCameraPosition(3);
			playerModels[currentPlayerNumber].SetActive(true);
			motorbikeModels[currentBikeNumber].SetActive(false);
			ChangeCustomizeBodyTexture(PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerBodyTexture",currentPlayerBodyTextureNumber));
			break;
			
		case 3:
			panelCustomize.MotorSelect.isOn = false;
			panelCustomize.PlayerSelect.isOn = false;
			panelCustomize.HelmetSelect.isOn = true;
			panelCustomize.MotorSelect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelCustomize.PlayerSelect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelCustomize.HelmetSelect.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			
			panelCustomize.MotorSelect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelCustomize.PlayerSelect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = greyTemp;
			panelCustomize.HelmetSelect.transform.FindChild("Image").gameObject.GetComponent<Image>().color = Color.white;
			ChangeCameraPosition(4);
			playerModels[currentPlayerNumber].SetActive(true);
			motorbikeModels[currentBikeNumber].SetActive(false);
			ChangeCustomizeBodyTexture(PlayerPrefs.GetInt(players[currentPlayerNumber].name + "currentPlayerHelmetTexture",currentPlayerHelmetTextureNumber));
			break;
			
		default:
			break;
		}
	}
	
	/// <summary>
	/// Previews skin select for the current part. It stores select as the previewed index,
	/// refreshes the buttons, puts the skin on the material and fills the four thumbnails from
	/// entries 0 to 3, so each texture array needs at least four entries. Only a select of 0 to 3
	/// moves the thumbnail toggle; any other value leaves the toggles unchanged.
	/// </summary>
	public void ChangeCustomizeBodyTexture (int select) {
		switch(customizeMode) {
		case 1:
			// Set before SetCustomizeModePanel, because the button state reads ownership and price
			// through this field.
			currentMotorTextureNumber = select;
			SetCustomizeModePanel(select);
			// Assigned after SetCustomizeModePanel; its SetTexture call would otherwise overwrite
			// the preview with the equipped skin.
			motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodymaterial.mainTexture = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[select].bodyTexture;
			
			panelCustomize.Select1.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[0].guiTexture;
			panelCustomize.Select2.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[1].guiTexture;
			panelCustomize.Select3.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[2].guiTexture;
			panelCustomize.Select4.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = motorbikes[currentBikeNumber].GetComponent<MotorbikeGUIDetails>().bodytextures[3].guiTexture;
			
			switch (select) {
			case 0:
				panelCustomize.Select1.isOn = true;
				panelCustomize.Select2.isOn = false;			
				panelCustomize.Select3.isOn = false;			
				panelCustomize.Select4.isOn = false;
				break;
			case 1:
				panelCustomize.Select1.isOn = false;
				panelCustomize.Select2.isOn = true;			
				panelCustomize.Select3.isOn = false;			
				panelCustomize.Select4.isOn = false;
				break;
			case 2:
				panelCustomize.Select1.isOn = false;
				panelCustomize.Select2.isOn = false;			
				panelCustomize.Select3.isOn = true;			
				panelCustomize.Select4.isOn = false;
				break;
			case 3:
				panelCustomize.Select1.isOn = false;
				panelCustomize.Select2.isOn = false;			
				panelCustomize.Select3.isOn = false;			
				panelCustomize.Select4.isOn = true;
				break;
			default:
				break;
			}
			
			break;
			
		case 2:
			currentPlayerBodyTextureNumber = select;
			SetCustomizeModePanel(select);
			players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().bodyMaterial.mainTexture = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[select].bodyTexture;
			
			panelCustomize.Select1.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[0].guiTexture;
			panelCustomize.Select2.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[1].guiTexture;
			panelCustomize.Select3.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[2].guiTexture;
			panelCustomize.Select4.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().bodyTextures[3].guiTexture;
			
			switch (select) {
			case 0:
				panelCustomize.Select1.isOn = true;
				panelCustomize.Select2.isOn = false;			
				panelCustomize.Select3.isOn = false;			
				panelCustomize.Select4.isOn = false;
				break;
			case 1:
				panelCustomize.Select1.isOn = false;
				panelCustomize.Select2.isOn = true;			
				panelCustomize.Select3.isOn = false;			
				panelCustomize.Select4.isOn = false;
				break;
			case 2:
				panelCustomize.Select1.isOn = false;
				panelCustomize.Select2.isOn = false;			
				panelCustomize.Select3.isOn = true;			
				panelCustomize.Select4.isOn = false;
				break;
			case 3:
				panelCustomize.Select1.isOn = false;
				panelCustomize.Select2.isOn = false;			
				panelCustomize.Select3.isOn = false;			
				panelCustomize.Select4.isOn = true;
				break;
			default:
				break;
			}
			
			break;
		case 3:
			currentPlayerHelmetTextureNumber = select;
			SetCustomizeModePanel(select);
			players[currentPlayerNumber].GetComponent<PlayerGUIDetails> ().helmetMaterial.mainTexture = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[select].bodyTexture;
			
			panelCustomize.Select1.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[0].guiTexture;
			panelCustomize.Select2.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[1].guiTexture;
			panelCustomize.Select3.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[2].guiTexture;
			panelCustomize.Select4.transform.FindChild("Background").gameObject.GetComponent<Image>().sprite = players[currentPlayerNumber].GetComponent<PlayerGUIDetails>().helmetTextures[3].guiTexture;
			
			switch (select) {
			case 0:
				panelCustomize.Select1.isOn = true;
				panelCustomize.Select2.isOn = false;			
				panelCustomize.Select3.isOn = false;			
				panelCustomize.Select4.isOn = false;
				break;
			case 1:
				panelCustomize.Select1.isOn = false;
				panelCustomize.Select2.isOn = true;			
				panelCustomize.Select3.isOn = false;			
				panelCustomize.Select4.isOn = false;
				break;
			case 2:
				panelCustomize.Select1.isOn = false;
				panelCustomize.Select2.isOn = false;			
				panelCustomize.Select3.isOn = true;			
				panelCustomize.Select4.isOn = false;
				break;
			case 3:
				panelCustomize.Select1.isOn = false;
				panelCustomize.Select2.isOn = false;			
				panelCustomize.Select3.isOn = false;			
				panelCustomize.Select4.isOn = true;
				break;
			default:
				break;
			}	
			break;
			
		default :
			break;
		}
	}
	
	/// <summary>
	/// Moves the camera tagged MainCamera to one of the stored poses. Pose 0 also resets the
	/// customize tabs to the bike, and pose 1 hides the rider model and shows the bike. Values
	/// outside 0 to 4 leave the camera where it is.
	/// </summary>
	public void ChangeCameraPosition(int position){
		switch (position) {
		
		case 0:
			Camera.main.transform.position = cameraPositions[0].position;
			Camera.main.transform.rotation = cameraPositions[0].rotation;
			
			panelCustomize.MotorSelect.isOn = true;
			panelCustomize.PlayerSelect.isOn = false;
			panelCustomize.HelmetSelect.isOn = false;
			break;
			
		case 1:
			Camera.main.transform.position = cameraPositions[1].position;
			Camera.main.transform.rotation = cameraPositions[1].rotation;
			playerModels[currentPlayerNumber].SetActive(false);
			motorbikeModels[currentBikeNumber].SetActive(true);
			break;
			
		case 2:		
			Camera.main.transform.position = cameraPositions[2].position;
			Camera.main.transform.rotation = cameraPositions[2].rotation;
			break;
			
		case 3:		
			Camera.main.transform.position = cameraPositions[3].position;
			Camera.main.transform.rotation = cameraPositions[3].rotation;
			break;
			
		case 4:		
			Camera.main.transform.position = cameraPositions[4].position;
			Camera.main.transform.rotation = cameraPositions[4].rotation;
			break;
			
		default:
			break;
		}
	}
	
	
    //---------SETTINGS Panels--------------


	public void SetSettingPanelDefaultValues () {
		//Audio
		int _int1 = PlayerPrefs.GetInt("AudioActive", 1);
		// Reapplies each stored setting through its setter, which also writes the value back and
		// syncs the toggles. Audio and music default to on, controls to simple buttons (0) and
		// quality to level 1. A stored value other than 1 turns audio or music off, and any
		// non-zero control mode means tilt.
		if (_int1 == 1) {
			EnableSoundButton ();
		} else {
			DisableSoundButton ();
		}
		
		//Music
		int _int5 = PlayerPrefs.GetInt("MusicActive", 1);
		if (_int5 == 1) {
			EnableMusicButton ();
		} else {
			DisableMusicButton ();
		}
		
		//Controller
		int _int2 = PlayerPrefs.GetInt("ControlMode", 0);
		if (_int2 == 0) {
			SetSimpleButtonControl ();
		} else {
			SetTiltControl ();
		}
		
		//Quality
		int _int3 = PlayerPrefs.GetInt("QualitySettings", 1);
		QualitySetting (_int3);

	}
	
	/// <summary>
	/// Syncs the four quality toggles for levels 0 to 3, applies the level to Unity with expensive
	/// changes such as anti-aliasing allowed, and stores it. A level outside 0 to 3 still reaches
	/// SetQualityLevel and is stored, but no toggle changes.
	/// </summary>
	public void QualitySetting (int quality) {	
		switch (quality) {
		case 0:
			panelSettings.qualityLow.isOn = true;
			panelSettings.qualityMedium.isOn = false;
			panelSettings.qualityHigh.isOn = false;
			panelSettings.qualityUltra.isOn = false;
			
			panelSettings.qualityLow.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelSettings.qualityMedium.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.qualityHigh.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.qualityUltra.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			
			break;
			
		case 1:
			panelSettings.qualityLow.isOn = false;
			panelSettings.qualityMedium.isOn = true;
			panelSettings.qualityHigh.isOn = false;
			panelSettings.qualityUltra.isOn = false;
			
			panelSettings.qualityLow.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.qualityMedium.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelSettings.qualityHigh.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.qualityUltra.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;			
			
			break;
			
		case 2:
			panelSettings.qualityLow.isOn = false;
			panelSettings.qualityMedium.isOn = false;
			panelSettings.qualityHigh.isOn = true;
			panelSettings.qualityUltra.isOn = false;
			
			panelSettings.qualityLow.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.qualityMedium.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.qualityHigh.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelSettings.qualityUltra.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;			
			break;
			
		case 3:
			panelSettings.qualityLow.isOn = false;
			panelSettings.qualityMedium.isOn = false;
			panelSettings.qualityHigh.isOn = false;
			panelSettings.qualityUltra.isOn = true;
			
			panelSettings.qualityLow.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.qualityMedium.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.qualityHigh.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.qualityUltra.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;			
			break;
			
		default:
			break;
		}
		QualitySettings.SetQualityLevel(quality, true);		
		PlayerPrefs.SetInt ("QualitySettings", quality);
	}
	
	/// <summary>
	/// Overrides the back target. The next back button press, Escape press or success panel close
	/// goes to this panel, unless a SetCurrentPanel case overwrites lastPanel first.
	/// </summary>
	public void SaveLastPanelNumber (int panel) {
		lastPanel = panel;
	}
	
	
	/// <summary>
	/// Deletes every PlayerPrefs key, including settings, statistics and the names stored by Init,
	/// and reloads scene 0. Init in the fresh load then seeds the defaults again.
	/// </summary>
	public void EraseSave () {		
		PlayerPrefs.DeleteAll();
		currentBikeNumber = 0;
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Sets the global listener volume, so this switches all game audio, music included, and stores
	/// the choice under "AudioActive".
	/// </summary>
	public void EnableSoundButton () {
		AudioListener.volume = 1;
		PlayerPrefs.SetInt ("AudioActive", 1);
		panelSettings.soundOn.isOn = true;
		panelSettings.soundOff.isOn = false;
		panelSettings.soundOn.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
		panelSettings.soundOff.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
	}
	
	public void DisableSoundButton () {
		AudioListener.volume = 0;
		PlayerPrefs.SetInt ("AudioActive", 0);
		panelSettings.soundOn.isOn = false;
		panelSettings.soundOff.isOn = true;
		panelSettings.soundOn.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
		panelSettings.soundOff.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
	}
	
	/// <summary>
	/// Needs an AudioSource on this same GameObject. Without one nothing happens at all: no unmute,
	/// no PlayerPrefs write and no toggle update. DisableMusicButton has the same condition.
	/// </summary>
	public void EnableMusicButton () {
		if(this.GetComponent<AudioSource>() != null){
			this.GetComponent<AudioSource>().mute = false;
			PlayerPrefs.SetInt ("MusicActive", 1);
			panelSettings.musicOn.isOn = true;
			panelSettings.musicOff.isOn = false;
			panelSettings.musicOn.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
			panelSettings.musicOff.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
		}
	}
	
	public void DisableMusicButton () {
		if(this.GetComponent<AudioSource>() != null){
			this.GetComponent<AudioSource>().mute = true;
			PlayerPrefs.SetInt ("MusicActive", 0);
			panelSettings.musicOn.isOn = false;
			panelSettings.musicOff.isOn = true;
			panelSettings.musicOn.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
			panelSettings.musicOff.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
		}
	}
	
	/// <summary>
	/// Stores "ControlMode" 1 for tilt, while SetSimpleButtonControl stores 0. This method changes
	/// only the preference and the toggles.
	/// </summary>
	public void SetTiltControl () {
		PlayerPrefs.SetInt ("ControlMode", 1);
		panelSettings.simpleControl.isOn = false;
		panelSettings.tiltControl.isOn = true;
		panelSettings.tiltControl.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
		panelSettings.simpleControl.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
	}
	
	public void SetSimpleButtonControl () {
		PlayerPrefs.SetInt ("ControlMode", 0);
		panelSettings.simpleControl.isOn = true;
		panelSettings.tiltControl.isOn = false;
		panelSettings.tiltControl.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.black;
		panelSettings.simpleControl.transform.FindChild("Label").gameObject.GetComponent<Text>().color = Color.white;
	}
	
	
	//---------METHODS Functions-------
	public void ClickChoice (int myC) {
		// Starts a game. Global audio is muted, the banner moves to the top centre unless
		// "remove_ads" was purchased, the loading screen is shown and scene myC is loaded. The
		// loading panel becomes current before LoadLevel, and Update ignores Escape while it is
		// current.
		AudioListener.volume = 0;
		if (!DBManager.isPurchased("remove_ads"))
		{
			AndroidAdMobBanner.GetInstance().ChangePost(TextAnchor.UpperCenter);
		}

        SetCurrentPanel (3);

		Application.LoadLevel (myC);
	}
	
	public void ClickRideButton () {
		SetCurrentPanel (2);
	}
	
	public void ClickGarageButton () {
		SetCurrentPanel (1);
	}
	
	public void ClickGoogleServiceButton () {
		SetCurrentPanel (8);
	}

    public void ClickRewardsButton()
    {
        SetCurrentPanel(12);
    }

    /// <summary>
    /// Opens the platform store's search for apps by publisherName.
    /// </summary>
    public void ClickMoreButton () {
		Application.OpenURL("market://search?q=pub:" + publisherName);
	}

	/// <summary>
	/// Opens Google Play's own achievements screen through the plugin. The leaderboard button below
	/// does the same for leaderboards; neither call is wrapped in exception handling.
	/// </summary>
	public void ClickAchievementButton () {
		SA_Singleton<GooglePlayManager>.Instance.ShowAchievementsUI();
	}

	public void ClickLeaderBoardButton () {
		SA_Singleton<GooglePlayManager>.Instance.ShowLeaderBoardsUI();
	}
	
	public void ClickSettingsButton () {
		SetCurrentPanel (6);
	}
	
	public void ClickShopButton () {
		SetCurrentPanel (5);
	}
	
	public void ClickExitNoButton () {
		SetCurrentPanel (0);
	}
	
	public void ClickExitYesButton () {
		Application.Quit();
	}
	
	/// <summary>
	/// Returns to the back target recorded by the last SetCurrentPanel case or SaveLastPanelNumber
	/// call.
	/// </summary>
	public void ClickBackButton () {
		SetCurrentPanel (lastPanel);
	}
	
	/// <summary>
	/// The shop never assigns currentPanel, so redrawing currentPanel shows the screen that was
	/// under the overlay. The stored statistics are then sent if the connection is up.
	/// </summary>
	public void ClickShopBackButton () {
		SetCurrentPanel (currentPanel);
		if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
			CheckAchievement ();
			CheckLeaderBoard ();
		}
	}
	
	/// <summary>
	/// Returns from the skin dialog to the customize screen and reselects the part, which restores
	/// the preview of its equipped skin.
	/// </summary>
	public void ClickBuyTextureBackButton () {
		SetCurrentPanel (lastPanel);
		SelectCustomizeMode (customizeMode);
	}
	
	/// <summary>
	/// Called with the number of coins just bought. Adding them to the negative youNeedMoney tracks
	/// the remaining shortfall: from -700, buying 500 leaves -200 and keeps the shortfall text,
	/// while buying 1000 gives 300 and restores the plain layout. SetTopPanelValues then reloads
	/// the balance from DBManager and rewrites the labels.
	/// </summary>
	public void BuyShopItem (int money) {
		youNeedMoney += money;
		if(youNeedMoney >= 0) {
			shopYouHaveText.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100,-25);
			shopYouNeedText.gameObject.SetActive(false);
			shopYouNeedText.text = "0";
		}
		SetTopPanelValues ();
	}

	/// <summary>
	/// Wipes all PlayerPrefs and puts every vehicle's displayed stats back to their minimums at
	/// level 1. It then resets the matching driving component: BikeControl for bikes, and
	/// CarControl when isQuad is set. The Bought and skin flags already on the components are not
	/// changed here.
	/// </summary>
	public void ResetMotorbikePrefabs () {
		PlayerPrefs.DeleteAll ();
		
		for(int i=0; i<motorbikes.Length; i++){
			// isQuad chooses which driving component holds the power, brake and steering values;
			// each branch copies that component's stored minimums into the live values.
			if(!motorbikes[i].GetComponent<MotorbikeGUIDetails>().isQuad){//Motor
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().power = motorbikes [i].GetComponent<MotorbikeGUIDetails> ().MINpower;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().handling = motorbikes [i].GetComponent<MotorbikeGUIDetails> ().MINhandling;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().braking = motorbikes [i].GetComponent<MotorbikeGUIDetails> ().MINbraking;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().HandlingLevel = 1;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().PowerLevel = 1;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().BrakingLevel = 1;
				motorbikes [i].GetComponent<BikeControl>().bikeSetting.bikePower = motorbikes[i].GetComponent<BikeControl>().bikeSetting.MinBikePower;
				motorbikes [i].GetComponent<BikeControl>().bikeSetting.brakePower = motorbikes[i].GetComponent<BikeControl>().bikeSetting.MinBrakePower;
				motorbikes [i].GetComponent<BikeControl>().bikeSetting.maxSteerAngle = motorbikes[i].GetComponent<BikeControl>().bikeSetting.MinMaxSteerAngle;
			}
			else{//Car
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().power = motorbikes [i].GetComponent<MotorbikeGUIDetails> ().MINpower;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().handling = motorbikes [i].GetComponent<MotorbikeGUIDetails> ().MINhandling;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().braking = motorbikes [i].GetComponent<MotorbikeGUIDetails> ().MINbraking;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().HandlingLevel = 1;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().PowerLevel = 1;
				motorbikes [i].GetComponent<MotorbikeGUIDetails> ().BrakingLevel = 1;
				motorbikes [i].GetComponent<CarControl>().carSetting.carPower = motorbikes[i].GetComponent<CarControl>().carSetting.MinBikePower;
				motorbikes [i].GetComponent<CarControl>().carSetting.brakePower = motorbikes[i].GetComponent<CarControl>().carSetting.MinBrakePower;
				motorbikes [i].GetComponent<CarControl>().carSetting.maxSteerAngle = motorbikes[i].GetComponent<CarControl>().carSetting.MinMaxSteerAngle;
			}
		}
	}

	/// <summary>
	/// Opens the privacy policy page in the device's browser.
	/// </summary>
	public  void OpenPrivacyPolicy() {
		Application.OpenURL("https://studio.example/PrivacyPolicy/privacy.html");
	}
}
