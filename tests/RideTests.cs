/*
 * Drives ride scenes through the shared test helpers: each test sets preferences, loads or starts
 * a ride, feeds input and frame commands through Run, then checks the vehicle, HUD, camera and
 * saved values. Pausing and exiting write the run's distance, score and money, which the menu then
 * shows; static GameManager counters are assigned directly for known coin totals.
 */
using System;
using System.Linq;
using SIS;
using UnityEngine;
using Xunit;

/// <summary>The ride's jobs (J15 to J22) and the rules they rest on.</summary>
public class RideTests : GameTest
{
	[Fact]
	public void RideStartsTheChosenVehicleModeAndControlFrozenUntilTapped()
	{
		// Vehicle choice 3 spawns the Quad, control mode 1 reaches MobileControl, quality 3 keeps
		// skidmarks on and game mode 2 opens traffic mode.
		PlayerPrefs.SetInt("MotorChoosed", 3);
		PlayerPrefs.SetInt("ControlMode", 1);
		PlayerPrefs.SetInt("QualitySettings", 3);
		PlayerPrefs.SetInt("GameMode", 2);
		Load(1);
		GameManager game = Game;
		GameObject vehicle = GameObject.FindGameObjectWithTag("Player");
		Assert.Equal("Quad(Clone)", vehicle.name);
		Assert.Equal(1, vehicle.GetComponent<CarControl>().MobileControl);
		Assert.Same(vehicle.transform, Find<BikeCamera>().target);
		Assert.True(game.skidmarks_obj.activeSelf);
		Assert.True(game.trafficMode.activeSelf);
		Assert.False(game.freerideMode.activeSelf);
		Assert.True(vehicle.GetComponent<CreateAIVehicle>().enabled);
		Assert.Equal("Traffic Mode", game.modeTextTemp.text);
		Assert.Equal("TAP TO START", game.loadingPanel.LoadingText.text);
		Assert.Contains("traffic", game.loadingPanel.TipsText.text);
		// Until the start tap, time stands still and the game canvas stays hidden.
		Assert.Equal(0, Time.timeScale);
		Assert.False(game.GameCanvas.activeSelf);
		Run("GameManager.GameStart");
		Assert.False(game.loadingPanel.LoadingPrefab.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.True(game.AccelerationController.activeSelf);
		// At quality 2 skidmarks are off, so the cut-off lies between 2 and 3.
		PlayerPrefs.SetInt("QualitySettings", 2);
		Load(1);
		Assert.False(Game.skidmarks_obj.activeSelf);
	}

	[Fact]
	public void ThrottleSteerShiftAndBrakeDriveTheVehicleAndTheHud()
	{
		Ride(1);
		GameManager.TachoMeter hud = Game.tachometer;
		Run("frames 1");
		Assert.Equal("N", hud.GearText.text);
		Run("GameManager.BikeThrottle 1", "GameManager.BikeSteer 1", "frames 100");
		// After 100 frames of throttle and right steer, speed reads 50 to 200 and the vehicle has
		// moved forward and to the right.
		Assert.InRange(int.Parse(hud.SpeedText.text), 50, 200);
		Assert.Equal(Vehicle.currentGear.ToString(), hud.GearText.text);
		Assert.True(Vehicle.transform.position.x > 1 && Vehicle.transform.position.z > 10);
		Assert.NotEqual("0.00 km", Game.distanceValueTemp.text);
		Run("GameManager.BikeShift true", "frames 20");
		// Twenty frames of shift drain nitro below 100, and the slider tracks it within one.
		float nitro = Vehicle.powerShift;
		Assert.True(nitro < 100);
		Assert.InRange(hud.nitroPower.value, nitro, nitro + 1);
		// Braking for 150 frames with shift released refills nitro, stops the vehicle and puts it
		// into reverse, shown as a red R.
		Run("GameManager.BikeShift false", "GameManager.BikeThrottle 0", "GameManager.BikeSteer 0", "GameManager.BikeBrake 1", "frames 150");
		Assert.True(Vehicle.powerShift > nitro);
		Assert.Equal(0, Vehicle.currentGear);
		Assert.Equal("R", hud.GearText.text);
		Assert.Equal(Color.red, hud.GearText.color);
		float backing = Vehicle.speed;
		// Off the brake in reverse, speed falls by at least 0.1 over ten frames but stays above 1.
		Run("GameManager.BikeBrake 0", "frames 10");
		Assert.InRange(Vehicle.speed, 1, backing - 0.1f);
		backing = Vehicle.speed;
		// Throttle while reversing cuts speed by more than one in a single frame without leaving
		// reverse.
		Run("GameManager.BikeThrottle 1", "frames 1");
		Assert.InRange(Vehicle.speed, 0.1f, backing - 1);
		Assert.Equal(0, Vehicle.currentGear);
	}

	[Fact]
	public void TiltSteersOnlyWithTiltControl()
	{
		Ride(1);
		// Before tilt control is chosen, a tilt leaves x at 0 to three decimals.
		Run("tilt -1", "GameManager.BikeThrottle 1", "frames 100");
		Assert.Equal(0, Vehicle.transform.position.x, 3);
		Run("GameManager.SetTiltControl", "frames 50");
		Assert.True(Vehicle.transform.position.x < -1);
	}

	[Fact]
	public void MorePowerBrakeAndSteerAngleRideFasterStopSoonerAndTurnMore()
	{
		// Raises power, brake and steer angle of the first registered vehicle by one amount, then
		// returns speed and heading after 100 throttle-and-steer frames and the speed lost in 5
		// braking frames; all three must grow with the upgrade.
		float[] Drive(float more)
		{
			Scenes.Register();
			BikeControl.BikeSetting setting = Scenes.vehicles[0].GetComponent<BikeControl>().bikeSetting;
			setting.bikePower += more;
			setting.brakePower += more;
			setting.maxSteerAngle += more;
			Ride(1);
			Run("GameManager.BikeThrottle 1", "GameManager.BikeSteer 1", "frames 100");
			float speed = Vehicle.speed, turn = Vehicle.transform.eulerAngles.y;
			Run("GameManager.BikeThrottle 0", "GameManager.BikeBrake 1", "frames 5");
			return new[] { speed, turn, speed - Vehicle.speed };
		}
		float[] stock = Drive(0), upgraded = Drive(10);
		Assert.All(Enumerable.Range(0, 3), i => Assert.True(upgraded[i] > stock[i]));
	}

	[Fact]
	public void PauseResumeRestartAndExit()
	{
		Ride(1);
		// Escape stops time and opens the pause panel with score 0 and no doubling text.
		Run("key Escape", "frames 1");
		GameManager game = Game;
		Assert.Equal(0, Time.timeScale);
		Assert.True(game.panelPause.pausePrefab.activeSelf);
		Assert.False(game.panelPause.doubleText.gameObject.activeSelf);
		Assert.Equal("0", game.panelPause.scoreValue.text);
		Run("GameManager.GameResume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(game.panelPause.pausePrefab.activeSelf);
		Assert.True(game.GameCanvas.activeSelf);
		Run("GameManager.GameRestart");
		Assert.NotSame(game, Game);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(PlayerPrefs.HasKey("AllTimeScore"));
		// Exit shows the banner and interstitial ads, returns to scene 0 and restores time.
		string printed = Printed(() => Run("GameManager.GameExit"));
		Assert.Contains("Ad banner shown at LowerCenter", printed);
		Assert.Contains("Interstitial ad shown", printed);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PausePanelSettingsSetSoundMusicAndControl()
	{
		Ride(1);
		GameManager.PausePanel pause = Game.panelPause;
		Run("GameManager.EnableSoundButton", "GameManager.EnableMusicButton", "GameManager.SetTiltControl");
		Assert.Equal(1, PlayerPrefs.GetInt("AudioActive"));
		Assert.True(pause.soundOn.isOn);
		Assert.False(Camera.main.GetComponent<AudioSource>().mute);
		Assert.Equal(1, Vehicle.MobileControl);
		Assert.Equal(1, PlayerPrefs.GetInt("ControlMode"));
		Run("GameManager.DisableSoundButton", "GameManager.DisableMusicButton", "GameManager.SetSimpleControl");
		Assert.Equal(0, PlayerPrefs.GetInt("AudioActive", 1));
		Assert.True(pause.soundOff.isOn);
		Assert.True(Camera.main.GetComponent<AudioSource>().mute);
		Assert.Equal(0, Vehicle.MobileControl);
		Assert.True(pause.simpleControl.isOn);
	}

	[Fact]
	public void ARunIsSavedAndShownInTheMenu()
	{
		PlayerPrefs.SetInt("MyMoney", 100);
		Ride(3);
		Run("GameManager.BikeThrottle 1", "frames 300");
		GameManager.coinScore = 100;
		GameManager.CollectCount = 2;
		Run("GameManager.GamePause", "GameManager.GameExit");
		float distance = PlayerPrefs.GetFloat("DistanceValue");
		// The cast binds before the division, so score is whole metres over 50 plus the 100 coins:
		// 1230 m gives 24 + 100 = 124, lifting funds from 100 to 224.
		int score = (int)distance / 50 + 100;
		Assert.Equal(100 + score, Funds);
		Assert.Equal(score, PlayerPrefs.GetInt("AllTimeScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("CollectCount"));
		Assert.Equal(distance, PlayerPrefs.GetFloat("CollectModeDistance"));
		Assert.Equal(0, PlayerPrefs.GetFloat("FreeRideDistance"));
		Assert.Equal((distance / 1000).ToString("N2") + " km", Menu.panelTop.distanceText.text);
		Assert.Equal(score.ToString("N0"), Menu.panelGameService.All_Time_Score.text);
	}

	[Fact]
	public void DoubleCoinsDoubleThePayAfterTheirPurchase()
	{
		DBManager.purchased.Add("double_coins");
		Ride(1);
		// With double_coins bought, 60 coins pay 120 into both funds and the all-time score.
		GameManager.coinScore = 60;
		Run("GameManager.GamePause");
		Assert.True(Game.panelPause.doubleText.gameObject.activeSelf);
		Run("GameManager.GameExit");
		Assert.Equal(120, Funds);
		Assert.Equal(120, PlayerPrefs.GetInt("AllTimeScore"));
	}

	[Fact]
	public void ChaseCameraFollowsWidensSwingsAndSwitchesViews()
	{
		Ride(1);
		Run("GameManager.BikeThrottle 1", "frames 100");
		Camera camera = Camera.main;
		Assert.InRange(Vector3.Distance(camera.transform.position, Vehicle.transform.position), 5, 10);
		// Field of view is speed / 10 + 60, so speed 80 gives 68.
		Assert.Equal(Vehicle.speed / 10 + 60, camera.fieldOfView, 3);
		Run("key C", "frames 1");
		Assert.Equal(0, Vector3.Distance(camera.transform.position, Vehicle.cameraSwitchView[0].position), 3);
		Run("GameManager.BikeCamera true", "frames 1");
		Assert.Equal(0, Vector3.Distance(camera.transform.position, Vehicle.cameraSwitchView[1].position), 3);
		Run("BikeCamera.CameraSwitch");
		Assert.Equal(0, Vector3.Distance(camera.transform.position, Vehicle.cameraSwitchView[2].position), 3);
		// Back on the chase view, braking into reverse swings the camera round about 180 degrees.
		Run("BikeCamera.CameraSwitch", "GameManager.BikeThrottle 0", "GameManager.BikeBrake 1", "frames 250");
		Assert.Equal(0, Vehicle.currentGear);
		Assert.InRange(camera.transform.eulerAngles.y, 175, 185);
		// With two switch views left, three switches wrap through both views back to the chase
		// distance.
		Vehicle.cameraSwitchView.RemoveAt(2);
		Run("BikeCamera.CameraSwitch", "BikeCamera.CameraSwitch", "BikeCamera.CameraSwitch");
		Assert.InRange(Vector3.Distance(camera.transform.position, Vehicle.transform.position), 5, 10);
	}

	[Fact]
	public void TrafficIsPlacedAndOnlyFastHitsScore()
	{
		Ride(2);
		Run("frames 12");
		Assert.Equal(10, GameObject.FindGameObjectsWithTag("Traffic").Length);
		// A hit while standing still scores nothing; above speed 50 the same hit adds 100, counts
		// once and prints a HUD popup.
		Run("collide AIVehicle(Clone)");
		Assert.Equal(0, GameManager.trafficScore);
		Run("GameManager.BikeThrottle 1", "frames 150");
		Assert.True(Vehicle.speed > 50);
		Assert.Contains("HUD: +100 over Bike0(Clone)", Printed(() => Run("collide AIVehicle(Clone)")));
		Assert.Equal(100, GameManager.trafficScore);
		Assert.Equal(1, GameManager.TrafficHitCount);
	}

	[Fact]
	public void SpawnersPlaceCoinsAndFreerideObjects()
	{
		Ride(3);
		Run("frames 25");
		// Ride 3 spawns 20 coins within 25 frames, and Ride 1 places 5 free-ride objects on load.
		Assert.Equal(20, GameObject.FindGameObjectsWithTag("Coin").Length);
		Ride(1);
		Assert.Equal(5, Engine.Active().Count(g => g.name == "FreerideObject(Clone)"));
	}
}
