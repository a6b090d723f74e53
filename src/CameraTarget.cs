/*
 * Every 5 s, starting 5 s after Start, points the main camera's SmoothFollow at a randomly chosen
 * target.
 */
using System;
using UnityEngine;

public class CameraTarget : MonoBehaviour
{
	public GameObject[] targets;

	public GameObject mc;

	private int i;

	private void Start()
	{
		this.mc = GameObject.FindGameObjectWithTag("MainCamera");
		base.InvokeRepeating("RandomTargets", 5f, 5f);
	}

	private void Update()
	{
	}

	public void RandomTargets()
	{
		// The int form of Range excludes 2, so only targets[0] and targets[1] are ever picked, and
		// the array needs at least two entries.
		this.i = UnityEngine.Random.Range(0, 2);
		this.mc.GetComponent<SmoothFollow>().target = this.targets[this.i].transform;
	}
}
