// The host's part: builds the scenes in code, wiring the fields as the Inspector would; missing art is an empty
// object. The car's bullets reach the bike, the robot's the enemy robot.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the last built scene's key scripts in static fields, so Program can read their state
/// between runs of game time; each is replaced when its builder runs again.
/// </summary>
public static class Scenes
{
	public static AnimSceneController briefing;

	public static CarTransformation player;

	public static BulletController guns;

	public static EnemyCarScript bike;

	public static EnemyRobotScript enemyRobot;

	public static GamePlayController gameController;

	/// <summary>
	/// Each button by the word that presses it: the button and what its OnClick calls.
	/// </summary>
	public static Dictionary<string, (GameObject button, Action press)> buttons = new Dictionary<string, (GameObject, Action)>();

	/// <summary>
	/// Must run before Engine.Load, whose lookup by scene name throws KeyNotFoundException for a
	/// name not registered here; Application.LoadLevel reaches these builders the same way.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["Briefing"] = Scenes.Briefing;
		Engine.scenes["Game_Play"] = Scenes.GamePlay;
	}

	/// <summary>
	/// Presses the button as a player would: only while it and its panel are shown.
	/// </summary>
	public static void Press(string word)
	{
		// A wait presses nothing, so that step only lets a second of game time pass.
		if (word == "wait")
		{
			return;
		}
		(GameObject button, Action press) = Scenes.buttons[word];
		// False while the button or any parent is inactive: ok sits under MissionPanel, which
		// starts inactive, so pressing it before the panel is shown prints ok is hidden.
		if (button.activeInHierarchy)
		{
			press();
		}
		else
		{
			Console.WriteLine(word + " is hidden");
		}
	}

	public static void Briefing()
	{
		// Drops the last scene's buttons, whose objects Engine.Load has already taken out of the
		// scene, so their words stop reaching old scripts.
		Scenes.buttons.Clear();
		GameObject camera = Scenes.Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<SmoothFollow>();
		CameraTarget cameraTarget = camera.AddComponent<CameraTarget>();
		GameObject controller = Scenes.Make("AnimSceneController");
		controller.AddComponent<AudioSource>();
		AnimSceneController briefing = controller.AddComponent<AnimSceneController>();
		Scenes.briefing = briefing;
		briefing.mainCamera = camera;
		// Three points 20 units apart at height 2, also given to CameraTarget as its targets.
		briefing.camRef1 = Scenes.Make("camRef1", null, 0f, 2f, 0f).transform;
		briefing.camRef2 = Scenes.Make("camRef2", null, 20f, 2f, 0f).transform;
		briefing.camRef3 = Scenes.Make("camRef3", null, 0f, 2f, 20f).transform;
		cameraTarget.targets = new GameObject[] { briefing.camRef1.gameObject, briefing.camRef2.gameObject, briefing.camRef3.gameObject };
		briefing.ambientColors = new AnimSceneController.AmbientColors();
		briefing.ambientColors.colorDay = new AnimSceneController.AmbientColors.ColorDay { r1 = 1f, g1 = 0.9f, b1 = 0.7f, a1 = 1f };
		briefing.missionPanel = Scenes.Make("MissionPanel");
		// Starts hidden, so the ok button under it can't be pressed until something shows the
		// panel.
		briefing.missionPanel.SetActive(false);
		briefing.missionText = Scenes.Make("MissionText", briefing.missionPanel).AddComponent<Text>();
		Scenes.buttons["ok"] = (Scenes.Make("OK", briefing.missionPanel), briefing.OnButtonOK);
		briefing.fadePanel = Scenes.Make("FadePanel");
		briefing.fadePanel.AddComponent<Image>();
		briefing.fadePanel.SetActive(false);
		briefing.loadingPanel = Scenes.Make("LoadingPanel");
		briefing.loadingPanel.SetActive(false);
		briefing.clip = new AudioClip { name = "tick" };
		briefing.btnPress = new AudioClip { name = "click" };
	}

	public static void GamePlay()
	{
		Scenes.buttons.Clear();
		GameObject camera = Scenes.Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		VehicleCamera vehicleCamera = camera.AddComponent<VehicleCamera>();
		GameObject controller = Scenes.Make("GameController");
		controller.tag = "GameController";
		Scenes.gameController = controller.AddComponent<GamePlayController>();
		Scenes.gameController.levelCompletePanel = Scenes.Make("LevelCompletePanel");
		Scenes.gameController.levelCompletePanel.SetActive(false);
		GameObject ui = Scenes.Make("GameControllerUI");
		ui.tag = "GameControllerUI";
		ui.AddComponent<GamePlayUIController>();

		GameObject playerObject = Scenes.Make("Player");
		CarTransformation player = playerObject.AddComponent<CarTransformation>();
		BulletController guns = playerObject.AddComponent<BulletController>();
		Scenes.player = player;
		Scenes.guns = guns;
		player.car = Scenes.Make("PoliceCar", playerObject);
		// The car starts active and the robot inactive, which Program's form check reads as car.
		player.Robot = Scenes.Make("Robot", playerObject);
		player.Robot.AddComponent<Animator>();
		player.Robot.SetActive(false);
		// A child of the robot, so Physics skips it while the robot is hidden; its Rigidbody lets
		// its overlaps with the enemies' colliders, which have none, be reported.
		GameObject leg = Scenes.Make("Leg", player.Robot, 0f, 0f, 0.5f);
		leg.tag = "Leg";
		leg.AddComponent<Collider>().radius = 0.4f;
		leg.AddComponent<Rigidbody>();
		player.carTransformation = Scenes.Make("TransformationModel", playerObject);
		player.playerAnim = player.carTransformation.AddComponent<Animator>();
		player.carTransformation.SetActive(false);
		player.camRef = Scenes.Make("CamRef", playerObject, 0f, 3f, -6f).transform;
		vehicleCamera.target = player.car.transform;
		player.GamePanel = Scenes.Make("GamePanel");
		player.CarControls = Scenes.Make("CarControls", player.GamePanel);
		player.RoboControls = Scenes.Make("RoboControls", player.GamePanel);
		// Hidden, so kick, car and robofire, whose buttons sit under it, can't be pressed until
		// the robot controls are shown.
		player.RoboControls.SetActive(false);
		GameObject minimap = Scenes.Make("Minimap");
		player.mccScript = minimap.AddComponent<MapCanvasController>();
		player.mccScript.playerCar = player.car.transform;
		player.mccScript.playerRobot = player.Robot.transform;
		player.mccScript.target = player.car.transform;

		GameObject spark = Scenes.Prefab("Spark");
		GameObject bullet = Scenes.Prefab("Bullet");
		// The Rigidbody is what lets a bullet's overlaps with an enemy be reported, as the
		// enemies' colliders have none.
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<Collider>().radius = 0.2f;
		bullet.AddComponent<DestroyBullet>().sparks = spark;
		guns.mainCamAudio = camera.AddComponent<AudioSource>();
		guns.GSound = new AudioClip { name = "gun" };
		guns.bulletPrefab = bullet;
		guns.PlayerRobot = player.Robot;
		// Without a LookAt the spawn keeps the identity rotation and faces +z, toward the bike at
		// (0, 0, 30).
		guns.bulletSpawn1 = Scenes.Make("BulletSpawn", player.car, 0f, 1f, 2f).transform;
		guns.RobobulletSpawn = Scenes.Make("RoboBulletSpawn", player.Robot, 0f, 1f, 0f).transform;
		// (20, 1, 20) is level with the spawn and above the enemy robot at (20, 0, 20), so the
		// spawn's forward points along that diagonal.
		guns.RobobulletSpawn.LookAt(new Vector3(20f, 1f, 20f), Vector3.up);
		guns.RoboFireBtn = Scenes.Make("RoboFire", player.RoboControls);
		// A tap: down, then up at once, with no frame between them.
		Scenes.buttons["fire"] = (Scenes.Make("Fire", player.CarControls), () =>
		{
			guns.FireDown();
			guns.FireUp();
		});
		Scenes.buttons["robo"] = (Scenes.Make("Robo", player.CarControls), player.OnRoboClick);
		Scenes.buttons["robofire"] = (guns.RoboFireBtn, () =>
		{
			guns.RoboFireDown();
			guns.RoboFireUp();
		});
		Scenes.buttons["kick"] = (Scenes.Make("Kick", player.RoboControls), player.OnKick);
		Scenes.buttons["car"] = (Scenes.Make("Car", player.RoboControls), player.OnCarClick);

		GameObject bikeObject = Scenes.Enemy("EnemyBike", 0f, 30f, spark, minimap);
		Scenes.Make("Wheels", bikeObject).AddComponent<TrafficCollision>();
		Scenes.Make("Wreck", bikeObject).SetActive(false);
		EnemyCarScript bike = bikeObject.AddComponent<EnemyCarScript>();
		Scenes.bike = bike;
		bike.spark = spark;
		bike.speed = 30f;
		bike.PoliceCar = player.car;
		bike.PlayerRobot = player.Robot;
		bike.bulletPrefab = bullet;
		bike.muzzleFalsh = Scenes.Make("MuzzleFlash", bikeObject);
		bike.EnemyHealthBar = Scenes.HealthBar(bikeObject);
		GameObject gun = Scenes.Make("Gun", bikeObject, 2f, 2.5f, 28f);
		EnemyGunTarget aim = gun.AddComponent<EnemyGunTarget>();
		aim.targetCar = player.car;
		aim.targetRobo = player.Robot;
		aim.Car = player.car;
		aim.Robot = player.Robot;
		// Faces -z, from (2, 2.5, 27.5) toward z 0, where the player starts.
		bike.bulletSpawn = Scenes.Make("BikeBulletSpawn", gun, 2f, 2.5f, 27.5f).transform;
		bike.bulletSpawn.LookAt(new Vector3(2f, 2.5f, 0f), Vector3.up);

		GameObject robotObject = Scenes.Enemy("EnemyRobot", 20f, 20f, spark, minimap);
		Scenes.Make("DeathEffect", robotObject).SetActive(false);
		robotObject.AddComponent<Animator>();
		EnemyRobotScript enemyRobot = robotObject.AddComponent<EnemyRobotScript>();
		Scenes.enemyRobot = enemyRobot;
		enemyRobot.spark = spark;
		enemyRobot.speed = 30f;
		enemyRobot.PoliceCar = player.car;
		enemyRobot.PlayerRobot = player.Robot;
		enemyRobot.Robobullet = bullet;
		enemyRobot.RoboFlash = Scenes.Make("Flash", robotObject);
		enemyRobot.roboHealthbar = Scenes.HealthBar(robotObject);
		enemyRobot.RobobulletSpawn = Scenes.Make("EnemyRoboBulletSpawn", robotObject, 21f, 2.5f, 17f).transform;
		enemyRobot.RobobulletSpawn.LookAt(new Vector3(21f, 2.5f, 0f), Vector3.up);
	}

	/// <summary>
	/// Positions are world positions: a child keeps its own position rather than an offset from its
	/// parent, and later moves of the parent don't carry it.
	/// </summary>
	private static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// A prefab is kept out of the scene: only its copies get messages.
	/// </summary>
	private static GameObject Prefab(string name)
	{
		// The GameObject constructor has already added it to Engine.objects; removing it means
		// Step never sends it messages and Physics never tests it, while Instantiate's copies add
		// themselves.
		GameObject prefab = Scenes.Make(name);
		Engine.objects.Remove(prefab);
		return prefab;
	}

	/// <summary>
	/// An enemy with its collider, a path to and fro, and its minimap marker.
	/// </summary>
	private static GameObject Enemy(string tag, float x, float z, GameObject spark, GameObject minimap)
	{
		GameObject enemy = Scenes.Make(tag, null, x, 0f, z);
		enemy.tag = tag;
		// Radius 1.5 and no Rigidbody: Physics reports its overlaps only with bodies, such as
		// bullets or the robot's leg.
		enemy.AddComponent<Collider>().radius = 1.5f;
		hoMove path = enemy.AddComponent<hoMove>();
		path.speed = 2f;
		// Two waypoints at 0.9 and 1.1 times its position, so hoMove moves it back and forth: the
		// bike at z 30 moves between z 27 and z 33 at 2 units a second.
		path.waypoints = new Transform[] { Scenes.Make(tag + "Point1", null, x * 0.9f, 0f, z * 0.9f).transform, Scenes.Make(tag + "Point2", null, x * 1.1f, 0f, z * 1.1f).transform };
		enemy.AddComponent<MapMarker>().icon = Scenes.Make(tag + "Icon", minimap);
		return enemy;
	}

	private static Image HealthBar(GameObject enemy)
	{
		// Placed at the enemy's x and z by hand, 3 up, as a child's position is no offset from its
		// parent.
		GameObject bar = Scenes.Make("HealthBar", enemy, enemy.transform.position.x, 3f, enemy.transform.position.z);
		bar.AddComponent<CameraFacingBillBoard>();
		// Program reads its fillAmount as the enemy's health, above 0 meaning alive, and the enemy
		// object's own active flag as shown or hidden.
		return bar.AddComponent<Image>();
	}
}
