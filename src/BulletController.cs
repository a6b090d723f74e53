/*
 * Fires player bullets from UI button events. A press spawns one bullet moving along its spawn
 * point's forward at speed, and isFire blocks further shots until the matching release or, for the
 * robot, until Wait ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BulletController : MonoBehaviour
{
	public AudioSource mainCamAudio;

	public AudioClip GSound;

	public GameObject RoboFireBtn;

	public GameObject bulletPrefab;

	public Transform bulletSpawn1;

	public Transform bulletSpawn2;

	public Transform RobobulletSpawn;

	public GameObject PlayerRobot;

	public static bool isFireAnim = false;

	private bool isFire;

	public float speed = 50f;

	private bool isMuzzle = true;

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Fires one bullet per press: isFire stays set until FireUp, so holding the button does not
	/// repeat the shot.
	/// </summary>
	public void FireDown()
	{
		if (!this.isFire)
		{
			this.isFire = true;
			this.mainCamAudio.PlayOneShot(this.GSound);
			GameObject bullet = UnityEngine.Object.Instantiate<GameObject>(this.bulletPrefab, this.bulletSpawn1.position, this.bulletSpawn1.rotation);
			bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * this.speed;
		}
	}

	public void FireUp()
	{
		this.isFire = false;
	}

	/// <summary>
	/// Also plays the robot's shoot animation and hides its fire button. The static isFireAnim
	/// stays true for the 1 s cooldown, after which Wait restores the button and clears isFire.
	/// </summary>
	public void RoboFireDown()
	{
		if (!this.isFire)
		{
			this.isFire = true;
			this.mainCamAudio.PlayOneShot(this.GSound);
			this.PlayerRobot.GetComponent<Animator>().Play("shoot");
			GameObject bullet = UnityEngine.Object.Instantiate<GameObject>(this.bulletPrefab, this.RobobulletSpawn.position, this.RobobulletSpawn.rotation);
			bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * this.speed;
			this.RoboFireBtn.SetActive(false);
			BulletController.isFireAnim = true;
			base.StartCoroutine(this.Wait());
		}
	}

	public void RoboFireUp()
	{
		this.isFire = false;
	}

	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(1f);
		this.RoboFireBtn.SetActive(true);
		this.isFire = false;
		BulletController.isFireAnim = false;
	}
}
