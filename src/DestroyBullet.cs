/*
 * Gives each bullet a 1.5 s lifetime and removes it on its first collision. Hitting an object
 * tagged EnemyBike or EnemyRobot takes 0.2 off that enemy's health bar and spawns sparks at every
 * contact point.
 */
using System;
using UnityEngine;

public class DestroyBullet : MonoBehaviour
{
	public GameObject sparks;

	private void Start()
	{
		UnityEngine.Object.Destroy(base.gameObject, 1.5f);
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision colli)
	{
		Debug.Log(colli.gameObject.tag + " <<<<<<<<<<< Trigger Enemy NAME");
		if (colli.transform.tag == "EnemyBike" || colli.transform.tag == "EnemyRobot")
		{
			if (colli.transform.tag == "EnemyBike")
			{
				// At 0.2 per hit, five hits take a full bar from 1 to 0, which the enemy scripts
				// treat as dead.
				colli.gameObject.GetComponent<EnemyCarScript>().EnemyHealthBar.fillAmount -= 0.2f;
			}
			else if (colli.transform.tag == "EnemyRobot")
			{
				colli.gameObject.GetComponent<EnemyRobotScript>().roboHealthbar.fillAmount -= 0.2f;
			}
			if (colli.transform != base.transform && colli.contacts.Length != 0)
			{
				for (int i = 0; i < colli.contacts.Length; i++)
				{
					UnityEngine.Object.Instantiate<GameObject>(this.sparks, colli.contacts[i].point, Quaternion.identity);
				}
			}
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void OnTriggerEnter(Collider colli)
	{
	}
}
