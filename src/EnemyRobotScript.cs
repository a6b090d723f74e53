/*
 * Controls an enemy robot on a hoMove path that shoots at whichever player form is active. Each
 * frame it updates distance and target and handles death once the health bar is empty. Within 30
 * units it fires every second and pauses the path; beyond that it resumes walking. Death plays an
 * animation, shows child 0 and raises the shared kill counters, then after 2 s runs the win check
 * and hides the robot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemyRobotScript : MonoBehaviour
{
	public GameObject spark;

	private GameObject gpc;

	private MapMarker mp;

	public static int enemyDead;

	public static int RoboDeadAchivement;

	public GameObject PoliceCar;

	public GameObject PlayerRobot;

	private bool isCar;

	private bool isRobot;

	public float speed;

	public Image roboHealthbar;

	private hoMove hm;

	private Animator anim;

	private bool isDead;

	private float dist;

	public GameObject Robobullet;

	public GameObject RoboFlash;

	public Transform RobobulletSpawn;

	public Transform target;

	private float shootTime = 1f;

	private void Start()
	{
		this.mp = base.GetComponent<MapMarker>();
		this.hm = base.GetComponent<hoMove>();
		this.anim = base.GetComponent<Animator>();
		if (this.isCar)
		{
			base.transform.LookAt(this.PoliceCar.transform);
		}
		if (this.isRobot)
		{
			base.transform.LookAt(this.PlayerRobot.transform);
		}
		this.gpc = GameObject.FindGameObjectWithTag("GameController");
	}

	private void Update()
	{
		if (this.isCar)
		{
			this.dist = Vector3.Distance(this.PoliceCar.transform.position, base.transform.position);
			this.target = this.PoliceCar.transform;
		}
		if (this.isRobot)
		{
			this.dist = Vector3.Distance(this.PlayerRobot.transform.position, base.transform.position);
			this.target = this.PlayerRobot.transform;
		}
		// This check comes before the shooting branch, so a robot that dies this frame does not
		// fire; isDead limits the block to one run.
		if (this.roboHealthbar.fillAmount <= 0f && !this.isDead)
		{
			this.isDead = true;
			this.hm.Stop();
			this.anim.Play("death");
			base.transform.GetChild(0).gameObject.SetActive(true);
			this.speed = 0f;
			this.mp.isActive = false;
			EnemyRobotScript.enemyDead++;
			EnemyRobotScript.RoboDeadAchivement++;
			base.StartCoroutine(this.Wait());
		}
		// The path pauses only when a shot fires, so inside 30 units the robot keeps walking until
		// the first 1 s countdown ends. At exactly 30 this branch takes precedence over the resume
		// branch.
		if (this.dist <= 30f && !this.isDead)
		{
			// The flash of the last shot shows for one frame.
			this.RoboFlash.SetActive(false);
			this.shootTime -= Time.deltaTime;
			if (this.shootTime <= 0f)
			{
				this.hm.Pause();
				this.ShootPlayer();
			}
		}
		else if (this.dist >= 30f && !this.isDead)
		{
			this.hm.Resume();
			this.anim.Play("walk");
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
	}

	/// <summary>
	/// Turns to face target before spawning the bullet. Resetting shootTime to 1 spaces the shots
	/// one second apart.
	/// </summary>
	private void ShootPlayer()
	{
		base.transform.LookAt(this.target);
		this.anim.Play("shoot");
		GameObject bullet = UnityEngine.Object.Instantiate<GameObject>(this.Robobullet, this.RobobulletSpawn.position, this.RobobulletSpawn.rotation);
		bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * this.speed;
		this.RoboFlash.SetActive(true);
		this.hm.Pause();
		this.shootTime = 1f;
		Debug.Log("IN SHOOT PALYER");
	}

	private void OnCollisionEnter(Collision col)
	{
		// Objects tagged Leg take 0.1 off, so ten such hits empty a full bar.
		if (col.gameObject.tag == "Leg")
		{
			this.roboHealthbar.fillAmount -= 0.1f;
		}
		if (col.transform != base.transform && col.contacts.Length != 0)
		{
			for (int i = 0; i < col.contacts.Length; i++)
			{
				UnityEngine.Object.Instantiate<GameObject>(this.spark, col.contacts[i].point, Quaternion.identity);
			}
		}
	}

	private void OnTriggerEnter(Collider colli)
	{
	}

	/// <summary>
	/// The win check runs only after this 2 s delay, whereas the enemy car calls CheckWin at once.
	/// </summary>
	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(2f);
		this.gpc.GetComponent<GamePlayController>().CheckWin();
		base.gameObject.SetActive(false);
	}
}
