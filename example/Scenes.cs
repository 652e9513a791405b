// The start's scenes: builds in code what the engine would load. The assets (vehicles, rider,
// coin, freeride object, AI vehicle) are kept out of every scene and shared by both; scene 0 is
// the menu and scene 1 the ride. Blank textures and sprites stand for the art.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register builds the shared assets once; Menu and Ride go to Engine.RegisterScene and rebuild
/// their scene's objects on each load of that level.
/// </summary>
public static class Scenes
{
	public static GameObject[] vehicles;
	public static GameObject rider;
	public static GameObject coin;
	public static GameObject freerideObject;
	public static GameObject aiVehicle;

	/// <summary>Builds the assets anew and registers both scenes for Application.LoadLevel.</summary>
	public static void Register()
	{
		// The traffic vehicle is built first because each Vehicle call stores it in its
		// CreateAIVehicle.vehiclePrefabs.
		aiVehicle = Make("AIVehicle", null);
		aiVehicle.tag = "Traffic";
		aiVehicle.AddComponent<TrafficCollosion>();
		aiVehicle.AddComponent<Collider>();
		// Engine.Asset takes the object and its children out of the scene list, so Engine.Active
		// and frames skip it; it returns its argument, which lets calls chain.
		Engine.Asset(aiVehicle);
		coin = Engine.Asset(Make("Coin", null));
		coin.tag = "Coin";
		freerideObject = Engine.Asset(Make("FreerideObject", null));
		// Prices are 0, 10000, 20000 and 15000, and only the Quad passes true for quad.
		vehicles = new[]
		{
			Vehicle("Bike0", "Scrambler", 0, false),
			Vehicle("Bike1", "Racer", 10000, false),
			Vehicle("Bike2", "Chopper", 20000, false),
			Vehicle("Quad", "Quad", 15000, true),
		};
		rider = Make("Rider", null);
		PlayerGUIDetails details = rider.AddComponent<PlayerGUIDetails>();
		details.bodyMaterial = new Material { name = "RiderBody" };
		details.helmetMaterial = new Material { name = "RiderHelmet" };
		// Four textures each, with body textures priced i*1000 (0 to 3000) and helmet textures
		// i*500 (0 to 1500).
		details.bodyTextures = Enumerable.Range(0, 4).Select(i => new PlayerGUIDetails.CustomizeTexture { bodyTexture = Blank("RiderBody" + i), guiTexture = Icon("RiderBody" + i), price = i * 1000 }).ToArray();
		details.helmetTextures = Enumerable.Range(0, 4).Select(i => new PlayerGUIDetails.CustomizeTexture { bodyTexture = Blank("RiderHelmet" + i), guiTexture = Icon("RiderHelmet" + i), price = i * 500 }).ToArray();
		Engine.Asset(rider);
		// Builders run at each LoadLevel, not here; registering an index again replaces its
		// builder.
		Engine.RegisterScene(0, Menu);
		Engine.RegisterScene(1, Ride);
	}

	private static GameObject Vehicle(string objectName, string name, int price, bool quad)
	{
		GameObject vehicle = Make(objectName, null);
		vehicle.tag = "Player";
		MotorbikeGUIDetails details = vehicle.AddComponent<MotorbikeGUIDetails>();
		details.isQuad = quad;
		details.Name = name;
		details.price = price;
		// Chained assignment sets all three minimum stats to 100 and all three maximums to 125.
		details.MINpower = details.MINhandling = details.MINbraking = 100;
		details.MAXpower = details.MAXhandling = details.MAXbraking = 125;
		details.bodymaterial = new Material { name = objectName + "Body" };
		details.bodytextures = Enumerable.Range(0, 4).Select(i => new MotorbikeGUIDetails.CustomizeTexture { bodyTexture = Blank(objectName + "Body" + i), guiTexture = Icon(objectName + "Body" + i), price = i * 1000 }).ToArray();
		// The quad gets CarControl and the bikes BikeControl; cameraSwitchView sits on their
		// shared VehicleControl base.
		VehicleControl control = quad ? (VehicleControl)vehicle.AddComponent<CarControl>() : vehicle.AddComponent<BikeControl>();
		// The views are children of the vehicle, so Engine.Copy points a copy's list at the copy's
		// own views.
		control.cameraSwitchView = Enumerable.Range(1, 3).Select(i => Make("View" + i, vehicle.transform).transform).ToList();
		// Offsets step up and back: (0,1,-2), (0,2,-4), (0,3,-6).
		for (int i = 0; i < 3; i++) control.cameraSwitchView[i].localPosition = new Vector3(0, 1 + i, -2 - 2 * i);
		CreateAIVehicle traffic = vehicle.AddComponent<CreateAIVehicle>();
		// While disabled it gets no Update from the engine, so no traffic spawns until it is
		// enabled.
		traffic.enabled = false;
		traffic.vehiclePrefabs = new[] { aiVehicle };
		vehicle.AddComponent<Collider>();
		// Asset runs last so that the View children made above leave the scene with the vehicle.
		return Engine.Asset(vehicle);
	}

	private static void Menu()
	{
		Transform canvas = Make("Canvas", null).transform;
		Transform showroom = Make("Showroom", null).transform;
		GameObject camera = Make("MainCamera", null);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraAround>().target = showroom;

		GameObject menuObject = Make("MainMenu", null);
		menuObject.AddComponent<AudioSource>();
		MainMenuCSharp menu = menuObject.AddComponent<MainMenuCSharp>();
		menu.packageName = "com.example.motorbike";
		menu.publisherName = "ExampleStudio";
		menu.motorbikes = vehicles;
		menu.players = new[] { rider };
		menu.motorbikeModels = vehicles.Select(v => Model(v.name + "Model", showroom)).ToArray();
		menu.playerModels = new[] { Model("RiderModel", showroom) };
		menu.cameraPositions = Enumerable.Range(0, 5).Select(i => Make("CameraPosition" + i, showroom).transform).ToArray();
		// Camera spots sit at height 2, from z -5 to z -9.
		for (int i = 0; i < 5; i++) menu.cameraPositions[i].position = new Vector3(0, 2, -5 - i);
		// Fill makes every unset public field of the menu; the lines below use what it made, so
		// they must follow it.
		Fill(menu, canvas);
		// These names do not start with panelCoin, so Fill did not nest them there; they are moved
		// by hand.
		menu.shopYouNeedText.transform.parent = menu.panelCoin.transform;
		menu.shopYouHaveText.transform.parent = menu.panelCoin.transform;
		menu.panelGarage.powerUpgrade.AddComponent<CanvasGroup>();
		menu.panelGarage.handlingUpgrade.AddComponent<CanvasGroup>();
		menu.panelGarage.brakeUpgrade.AddComponent<CanvasGroup>();
		// Fill made these as plain objects, so their Image is added here.
		menu.LogoUpgrade.AddComponent<Image>();
		menu.panelLoading.MissionImage.AddComponent<Image>();
		RewardItems rewards = menu.panelRewards.AddComponent<RewardItems>();
		rewards.RateLink = menu.packageName;
		Fill(rewards, menu.panelRewards.transform);

		RateDialog rate = Make("RateDialog", canvas).AddComponent<RateDialog>();
		rate.packageName = menu.packageName;
		rate.developerName = menu.publisherName;
		// These sit at the root under fixed names; the advertising id reply is sent to the object
		// named GooglePlayUtils.
		Make("UnityAdsInit", null).AddComponent<UnityAdsInit>().UnityAdsId = "1234567";
		Make("GooglePlayUtils", null).AddComponent<GooglePlayUtils>();
		Make("AN_PlusShareListener", null).AddComponent<AN_PlusShareListener>();
	}

	private static void Ride()
	{
		Transform canvas = Make("Canvas", null).transform;
		GameObject camera = Make("MainCamera", null);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<BikeCamera>();
		camera.AddComponent<AudioSource>();
		Make("StartPosition", null).tag = "StartPosition";
		Make("HUDText", null).AddComponent<bl_HUDText>();

		GameManager manager = Make("GameManager", null).AddComponent<GameManager>();
		manager.motorbikes = vehicles;
		manager.skidmarks_obj = Make("Skidmarks", null);
		manager.freerideMode = Make("FreerideMode", null);
		// One freeride area of 200 by 200 around FreerideMode; the coins below get 100 by 100
		// around CollectMode.
		manager.freerideMode.AddComponent<SpawnerFreeride>().spawnPositions = new[]
		{
			new SpawnerFreeride.SpawnObjects { freeridePrefab = freerideObject, CenterPosition = manager.freerideMode.transform, xRange = 200, zRange = 200 },
		};
		manager.collectMode = Make("CollectMode", null);
		manager.collectMode.AddComponent<SpawnerCoin>().spawnPositions = new[]
		{
			new SpawnerCoin.SpawnObjects { coinPrefab = coin, CenterPosition = manager.collectMode.transform, xRange = 100, zRange = 100 },
		};
		manager.trafficMode = Make("TrafficMode", null);
		manager.trialMode = Make("TrialMode", null);
		manager.derbyMode = Make("DerbyMode", null);
		// Fill comes after the mode objects are set and skips non-null fields, so they are kept.
		Fill(manager, canvas);
		manager.loadingPanel.MissionImage.AddComponent<Image>();
	}

	private static GameObject Make(string name, Transform parent)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = parent;
		return gameObject;
	}

	private static GameObject Model(string name, Transform showroom)
	{
		GameObject model = Make(name, showroom);
		model.AddComponent<RotateCollect>();
		return model;
	}

	private static Texture2D Blank(string name)
	{
		return new Texture2D(64, 64) { name = name };
	}

	private static Sprite Icon(string name)
	{
		// The sprite covers the whole 64 by 64 texture, pivots at its centre and uses 100 pixels
		// per unit.
		return Sprite.Create(Blank(name), new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f), 100f);
	}

	/// <summary>
	/// Gives every unset public field of a script what the engine's scene would: objects, UI
	/// components, blank art and the script's [Serializable] panel classes. Toggles get their
	/// "Label", "Image" and "Background" children. A panel class's "...prefab" object holds the
	/// panel's other fields, and a field named after an object field goes under that object.
	/// </summary>
	private static void Fill(object target, Transform parent)
	{
		// HideInInspector fields are skipped; ordering by a bool puts false first, so GameObject
		// fields come first and exist before the fields that nest under them.
		FieldInfo[] fields = target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
			.Where(f => !f.IsDefined(typeof(HideInInspector), false)).OrderBy(f => f.FieldType != typeof(GameObject)).ToArray();
		// The first GameObject field ending in "prefab", in any case, becomes the container for
		// all the rest.
		FieldInfo panel = fields.FirstOrDefault(f => f.FieldType == typeof(GameObject) && f.Name.EndsWith("prefab", StringComparison.OrdinalIgnoreCase));
		if (panel != null)
		{
			// It is made anew even when already set, and because it is non-null afterwards the
			// loop leaves it alone.
			panel.SetValue(target, Make(panel.Name, parent));
			parent = ((GameObject)panel.GetValue(target)).transform;
		}
		// The null test is lazy and runs as each field is reached; a field that Create cannot make
		// stays null.
		foreach (FieldInfo field in fields.Where(f => f.GetValue(target) == null))
		{
			// The owner is the longest-named non-null GameObject field that begins this field's
			// name, e.g. panelCoin for a field named panelCoinText; with none, the parent is used.
			GameObject owner = fields.Where(f => f.FieldType == typeof(GameObject) && field.Name.StartsWith(f.Name) && field != f)
				.OrderBy(f => f.Name.Length).Select(f => (GameObject)f.GetValue(target)).LastOrDefault(g => g != null);
			field.SetValue(target, Create(field.FieldType, field.Name, owner != null ? owner.transform : parent));
		}
	}

	private static object Create(Type type, string name, Transform parent)
	{
		// Toggle is tested before the general Component case so that it gets its three children.
		if (type == typeof(GameObject))
			return Make(name, parent);
		if (type == typeof(Toggle))
		{
			Toggle toggle = Make(name, parent).AddComponent<Toggle>();
			Make("Label", toggle.transform).AddComponent<Text>();
			Make("Image", toggle.transform).AddComponent<Image>();
			Make("Background", toggle.transform).AddComponent<Image>();
			return toggle;
		}
		if (typeof(Component).IsAssignableFrom(type))
			return Make(name, parent).AddComponent(type);
		if (type == typeof(Texture2D))
			return Blank(name);
		if (type == typeof(Sprite[]))
			return Enumerable.Range(0, 5).Select(i => Icon(name + i)).ToArray();
		// Only nested [Serializable] classes are built; each is filled under the same parent,
		// where its own prefab field becomes its container.
		if (type.IsNested && type.IsDefined(typeof(SerializableAttribute), false))
		{
			object panel = Activator.CreateInstance(type);
			Fill(panel, parent);
			return panel;
		}
		return null;
	}
}
