/*
 * Loads Game_Play at level 1 with the static kill count reset, then presses buttons and advances
 * engine time. The tests check the player's guns, the car-to-robot transformation and back, the
 * enemy bike's and enemy robot's ranges, hits, deaths and health bars, and the level-complete
 * panel. Static fields such as enemyDead, isCarSelected and isFireAnim outlive a test, so setup
 * resets enemyDead. Count and Near inspect the live object list and compare vectors within 0.001.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests
{
	private CarTransformation player;

	/// <summary>
	/// xUnit creates a new instance for each test, so this setup reloads the scene before every
	/// test. Without zeroing the static enemyDead, kills from an earlier test would carry over.
	/// </summary>
	public GamePlayTests()
	{
		PlayerPrefs.SetInt("LevelNo", 1);
		EnemyRobotScript.enemyDead = 0;
		Scenes.Register();
		Engine.Load("Game_Play");
		Engine.Step();
		this.player = Scenes.player;
	}

	private static int Count(string name)
	{
		// Instantiated copies carry the "(Clone)" suffix, so counting by that name counts only the
		// objects spawned during the test.
		return Engine.objects.Count((GameObject go) => go.name == name);
	}

	private static void Near(Vector3 expected, Vector3 actual)
	{
		// Transform math leaves small float errors, so vectors count as equal when they are less
		// than 0.001 apart.
		Assert.True(Vector3.Distance(expected, actual) < 0.001f);
	}

	private void BecomeRobot()
	{
		Scenes.Press("robo");
		// 3.6 s is past the transformation: the car-to-robot test still sees the robot hidden at
		// 3.4 s and its controls shown by 3.6 s.
		Engine.Run(3.6f);
	}

	[Fact]
	public void FireShootsOneBulletAPressFromTheSpawnWithTheGunSound()
	{
		BulletController guns = Scenes.guns;
		guns.FireDown();
		// A second FireDown without a FireUp fires nothing. Only after FireUp does the next press
		// add a bullet, making two.
		guns.FireDown();
		GameObject bullet = Engine.objects.Last();
		Assert.Equal(1, GamePlayTests.Count("Bullet(Clone)"));
		GamePlayTests.Near(guns.bulletSpawn1.position, bullet.transform.position);
		// The bullet leaves at 50 units per second along the spawn's forward direction.
		GamePlayTests.Near(guns.bulletSpawn1.forward * 50f, bullet.GetComponent<Rigidbody>().velocity);
		Assert.Same(guns.GSound, guns.mainCamAudio.played.Single());
		guns.FireUp();
		guns.FireDown();
		Assert.Equal(2, GamePlayTests.Count("Bullet(Clone)"));
	}

	[Fact]
	public void RobotFireShootsAndHidesTheButtonForOneSecond()
	{
		this.BecomeRobot();
		Scenes.Press("robofire");
		Assert.Equal("shoot", this.player.Robot.GetComponent<Animator>().state);
		GamePlayTests.Near(Scenes.guns.RobobulletSpawn.position, Engine.objects.Last().transform.position);
		Assert.False(Scenes.guns.RoboFireBtn.activeSelf);
		Assert.True(BulletController.isFireAnim);
		// After one second the fire button is back and isFireAnim is cleared.
		Engine.Run(1f);
		Assert.True(Scenes.guns.RoboFireBtn.activeSelf);
		Assert.False(BulletController.isFireAnim);
	}

	[Fact]
	public void BulletTakesAFifthOfAnEnemyAndSparksOrGoesAfterOneAndAHalfSeconds()
	{
		Scenes.Press("fire");
		GameObject hit = Engine.objects.Last();
		Engine.Run(1f);
		// The bullet hits the bike within a second, taking the bar from 1 to 0.8, and the bullet
		// is removed.
		Assert.Equal(0.8f, Scenes.bike.EnemyHealthBar.fillAmount, 4);
		Assert.DoesNotContain(hit, Engine.objects);
		Assert.Equal(2, GamePlayTests.Count("Spark(Clone)"));
		// Turning the spawn toward (-50, 1, 0) makes the next bullet miss, so it lives out its
		// time: it is present at 1.4 s and gone by 1.6 s.
		Scenes.guns.bulletSpawn1.LookAt(new Vector3(-50f, 1f, 0f), Vector3.up);
		Scenes.Press("fire");
		GameObject miss = Engine.objects.Last();
		Engine.Run(1.4f);
		Assert.Contains(miss, Engine.objects);
		Engine.Run(0.2f);
		Assert.DoesNotContain(miss, Engine.objects);
	}

	[Fact]
	public void CarTurnsIntoRobotAndBackWithTheCameraAndMinimap()
	{
		VehicleCamera camera = GameObject.FindWithTag("MainCamera").GetComponent<VehicleCamera>();
		// Moving the car first shows that the transformation model is placed where the car stands.
		this.player.car.transform.position = new Vector3(5f, 0f, 5f);
		Scenes.Press("robo");
		Assert.False(GamePlayUIController.isCarSelected);
		Assert.False(this.player.car.activeSelf);
		Assert.Equal("Take 001", this.player.playerAnim.state);
		GamePlayTests.Near(new Vector3(5f, 0f, 5f), this.player.carTransformation.transform.position);
		Assert.Same(this.player.camRef, camera.target);
		Scenes.Press("fire");
		// While transforming, the fire button spawns no bullet.
		Assert.Equal(0, GamePlayTests.Count("Bullet(Clone)"));
		Engine.Run(3.4f);
		Assert.False(this.player.Robot.activeSelf);
		Engine.Run(0.2f);
		Assert.True(this.player.RoboControls.activeInHierarchy);
		GamePlayTests.Near(new Vector3(5f, 0f, 5f), this.player.Robot.transform.position);
		Assert.Same(this.player.Robot.transform, this.player.mccScript.target);
		Assert.Same(this.player.Robot.transform, camera.target);
		// The robot camera settings are distance 5.1, angle 18.91 and height 1.85. Back in the car
		// they become 5, 20 and 1.
		Assert.Equal(new float[] { 5.1f, 18.91f, 1.85f }, new float[] { camera.distance, camera.Angle, camera.height });
		// Moving the robot before pressing car checks that the car reappears at the robot's
		// position, (8, 0, 8).
		this.player.Robot.transform.position = new Vector3(8f, 0f, 8f);
		Scenes.Press("car");
		Assert.True(GamePlayUIController.isCarSelected);
		Assert.Equal("BackAnim", this.player.playerAnim.state);
		Engine.Run(3.6f);
		Assert.True(this.player.CarControls.activeInHierarchy);
		GamePlayTests.Near(new Vector3(8f, 0f, 8f), this.player.car.transform.position);
		Assert.Same(this.player.car.transform, this.player.mccScript.target);
		Assert.Same(this.player.car.transform, camera.target);
		Assert.Equal(new float[] { 5f, 20f, 1f }, new float[] { camera.distance, camera.Angle, camera.height });
	}

	[Fact]
	public void KickPlaysAndALegHitTakesATenthFromEitherEnemy()
	{
		this.BecomeRobot();
		Scenes.Press("kick");
		Assert.Equal("kick", this.player.Robot.GetComponent<Animator>().state);
		// The robot's first child serves as the leg. Placing it on an enemy and stepping once
		// registers a kick hit that takes 0.1 off that enemy's bar.
		Transform leg = this.player.Robot.transform.GetChild(0);
		leg.position = Scenes.enemyRobot.transform.position;
		Engine.Step();
		Assert.Equal(0.9f, Scenes.enemyRobot.roboHealthbar.fillAmount, 4);
		leg.position = Scenes.bike.transform.position;
		Engine.Step();
		Assert.Equal(0.9f, Scenes.bike.EnemyHealthBar.fillAmount, 4);
		Assert.Equal(2, GamePlayTests.Count("Spark(Clone)"));
	}

	[Fact]
	public void BikeHaltsAndFiresWithin40AndDrivesBeyond()
	{
		TrafficCollision wheels = Scenes.bike.transform.GetChild(0).GetComponent<TrafficCollision>();
		Vector3 halted = Scenes.bike.transform.position;
		// The enemy robot would also fire within this time, so disabling it keeps the bullet count
		// to the bike's shots.
		Scenes.enemyRobot.gameObject.SetActive(false);
		// Within range the bike stays where it started, its tyre speed is 0, and by 3.1 s it has
		// fired one bullet.
		Engine.Run(3.1f);
		GamePlayTests.Near(halted, Scenes.bike.transform.position);
		Assert.Equal(0f, wheels.tyrerotationspeed);
		Assert.Equal(1, GamePlayTests.Count("Bullet(Clone)"));
		// Moving the car to (0, 0, -100) takes it out of range, so within 0.5 s the tyres turn at
		// 20 and the bike moves.
		this.player.car.transform.position = new Vector3(0f, 0f, -100f);
		Engine.Run(0.5f);
		Assert.Equal(20f, wheels.tyrerotationspeed);
		Assert.NotEqual(halted, Scenes.bike.transform.position);
	}

	[Fact]
	public void BikeWithAnEmptyBarWrecksCountsTheKillAndHidesAfterFourSeconds()
	{
		Scenes.bike.EnemyHealthBar.fillAmount = 0f;
		// A single step with an empty bar shows the bike's second child, raises the kill count to
		// 1 and turns off its map marker.
		Engine.Step();
		Assert.True(Scenes.bike.transform.GetChild(1).gameObject.activeSelf);
		Assert.Equal(1, EnemyRobotScript.enemyDead);
		Assert.False(Scenes.bike.GetComponent<MapMarker>().isActive);
		Vector3 wrecked = Scenes.bike.transform.position;
		this.player.car.transform.position = new Vector3(0f, 0f, -100f);
		// Even with the player far away, the wreck stays in place and visible at 3.9 s and is
		// hidden by 4.1 s.
		Engine.Run(3.9f);
		GamePlayTests.Near(wrecked, Scenes.bike.transform.position);
		Assert.True(Scenes.bike.gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.False(Scenes.bike.gameObject.activeSelf);
	}

	[Fact]
	public void EnemyRobotTurnsAndFiresWithin30AndWalksBeyond()
	{
		Transform robot = Scenes.enemyRobot.transform;
		Animator anim = robot.GetComponent<Animator>();
		// By 1.1 s the robot is in the shoot state, faces the car and has fired one bullet.
		Engine.Run(1.1f);
		Assert.Equal("shoot", anim.state);
		GamePlayTests.Near((this.player.car.transform.position - robot.position).normalized, robot.forward);
		Assert.Equal(1, GamePlayTests.Count("Bullet(Clone)"));
		Vector3 halted = robot.position;
		// Once the car is out of range, the robot switches to walk and moves within 0.5 s.
		this.player.car.transform.position = new Vector3(0f, 0f, -100f);
		Engine.Run(0.5f);
		Assert.Equal("walk", anim.state);
		Assert.NotEqual(halted, robot.position);
	}

	[Fact]
	public void EnemyRobotWithAnEmptyBarDiesStopsAndHidesAfterTwoSeconds()
	{
		Transform robot = Scenes.enemyRobot.transform;
		Scenes.enemyRobot.roboHealthbar.fillAmount = 0f;
		// A single step with an empty bar starts the death state, shows the first child, counts
		// the kill and turns off the marker.
		Engine.Step();
		Vector3 fallen = robot.position;
		Assert.Equal("death", robot.GetComponent<Animator>().state);
		Assert.True(robot.GetChild(0).gameObject.activeSelf);
		Assert.Equal(1, EnemyRobotScript.enemyDead);
		Assert.False(robot.GetComponent<MapMarker>().isActive);
		// The robot stays where it fell until 1.9 s and is hidden by 2.1 s.
		Engine.Run(1.9f);
		GamePlayTests.Near(fallen, robot.position);
		Assert.True(robot.gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.False(robot.gameObject.activeSelf);
	}

	[Fact]
	public void EnemyGunAimsAtWhicheverPlayerFormIsActive()
	{
		// The parent of the bike's bullet spawn is the part that turns toward the player.
		Transform gun = Scenes.bike.bulletSpawn.parent;
		Engine.Step();
		GamePlayTests.Near((this.player.car.transform.position - gun.position).normalized, gun.forward);
		// After the forms are swapped by hand, the gun aims at the robot at (10, 0, 0) within 0.1
		// s.
		this.player.car.SetActive(false);
		this.player.Robot.SetActive(true);
		this.player.Robot.transform.position = new Vector3(10f, 0f, 0f);
		Engine.Run(0.1f);
		GamePlayTests.Near((this.player.Robot.transform.position - gun.position).normalized, gun.forward);
	}

	[Fact]
	public void HealthBarTurnsToTheMainCamerasRotation()
	{
		Transform camera = GameObject.FindWithTag("MainCamera").transform;
		Transform bar = Scenes.bike.EnemyHealthBar.transform;
		Engine.Step();
		GamePlayTests.Near(camera.forward, bar.forward);
		// Matching both the forward and the up directions shows that the whole rotation matches,
		// not only the facing direction.
		GamePlayTests.Near(camera.rotation * Vector3.up, bar.rotation * Vector3.up);
	}

	[Fact]
	public void LevelIsWonByTheKillThatReachesItsTarget()
	{
		PlayerPrefs.SetInt("LevelNo", 2);
		// At level 2, starting from one kill, the bike's kill makes two and the panel stays
		// hidden. The robot's kill, the third, shows the panel within 2.1 s.
		EnemyRobotScript.enemyDead = 1;
		Scenes.bike.EnemyHealthBar.fillAmount = 0f;
		Engine.Step();
		Assert.False(Scenes.gameController.levelCompletePanel.activeSelf);
		Scenes.enemyRobot.roboHealthbar.fillAmount = 0f;
		Engine.Run(2.1f);
		Assert.True(Scenes.gameController.levelCompletePanel.activeSelf);
	}
}
