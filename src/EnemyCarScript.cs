/*
 * Controls an enemy vehicle that follows a hoMove path and shoots at whichever player form is
 * active. Each frame it measures the distance to that form, pauses and fires on a 3 s timer when
 * close, and resumes otherwise. Player bullets and Leg collisions lower its health bar. When the
 * bar reaches 0 it shows a wreck child, stops, raises the shared kill counters, asks
 * GamePlayController to check for a win and hides itself 4 s later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemyCarScript : MonoBehaviour
{
	public GameObject spark;

	public static int CarsDestroyed;

	private MapMarker mp;

	private GameObject gpc;

	private bool isDead;

	public Image EnemyHealthBar;

	public GameObject muzzleFalsh;

	private hoMove hm;

	public GameObject PoliceCar;

	public GameObject PlayerRobot;

	private float dist;

	public float speed;

	private bool isSpecialCheck;

	public GameObject bulletPrefab;

	public Transform bulletSpawn;

	private int i;

	private bool isCar;

	private bool isRobot;

	private float shootTime = 3f;

	private void Start()
	{
		this.hm = base.GetComponent<hoMove>();
		this.gpc = GameObject.FindGameObjectWithTag("GameController");
		this.mp = base.GetComponent<MapMarker>();
	}

	private void Update()
	{
		// isCar and isRobot are refreshed further down, so this distance uses the form seen on the
		// previous frame; if both forms are active, the car is chosen.
		if (this.isCar)
		{
			this.dist = Vector3.Distance(this.PoliceCar.transform.position, base.transform.position);
		}
		if (this.isRobot)
		{
			this.dist = Vector3.Distance(this.PlayerRobot.transform.position, base.transform.position);
		}
		// Within 40 units the path pauses and the enemy fires every 3 s. Beyond that it drives on.
		// A wreck does neither.
		if (this.dist <= 40f && !this.isDead)
		{
			this.hm.Pause();
			base.transform.GetChild(0).GetComponent<TrafficCollision>().tyrerotationspeed = 0f;
			// The flash of the last shot shows for one frame.
			this.muzzleFalsh.SetActive(false);
			// The timer counts down only while in range and is not reset on leaving, so coming
			// back in range resumes the remaining time.
			this.shootTime -= Time.deltaTime;
			if (this.shootTime <= 0f)
			{
				this.shootTime = 3f;
				this.ShootPlayer();
			}
		}
		else if (!this.isDead)
		{
			base.transform.GetChild(0).GetComponent<TrafficCollision>().tyrerotationspeed = 20f;
			this.hm.Resume();
			this.muzzleFalsh.SetActive(false);
		}
		if (this.PlayerRobot.activeSelf)
		{
			this.isRobot = true;
			this.isCar = false;
		}
		if (this.PoliceCar.activeSelf)
		{
			this.isCar = true;
			this.isRobot = false;
		}
		// isDead makes this block run once. The shared EnemyRobotScript.enemyDead counter is
		// raised before CheckWin, so the check counts this kill.
		if (this.EnemyHealthBar.fillAmount <= 0f && !this.isDead)
		{
			this.isDead = true;
			base.transform.GetChild(1).gameObject.SetActive(true);
			this.speed = 0f;
			this.hm.Pause();
			EnemyRobotScript.enemyDead++;
			this.mp.isActive = false;
			this.gpc.GetComponent<GamePlayController>().CheckWin();
			EnemyCarScript.CarsDestroyed++;
			base.StartCoroutine(this.Wait());
		}
	}

	private void ShootPlayer()
	{
		GameObject bullet = UnityEngine.Object.Instantiate<GameObject>(this.bulletPrefab, this.bulletSpawn.position, this.bulletSpawn.rotation);
		bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * this.speed;
		this.muzzleFalsh.SetActive(true);
	}

	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(4f);
		base.gameObject.SetActive(false);
	}

	private void OnCollisionEnter(Collision collision)
	{
		// Objects tagged Leg take 0.1 off, so ten such hits empty a full bar.
		if (collision.gameObject.tag == "Leg")
		{
			this.EnemyHealthBar.fillAmount -= 0.1f;
		}
		// Sparks spawn for every contact of any collision, not only damaging ones.
		if (collision.transform != base.transform && collision.contacts.Length != 0)
		{
			for (int i = 0; i < collision.contacts.Length; i++)
			{
				UnityEngine.Object.Instantiate<GameObject>(this.spark, collision.contacts[i].point, Quaternion.identity);
			}
		}
	}

	private void OnTriggerEnter(Collider colli)
	{
		Debug.Log("NAME Enemy  script=== " + colli.gameObject.name);
	}
}
