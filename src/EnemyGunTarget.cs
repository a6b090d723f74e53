/*
 * Aims this object each frame at the target of whichever player form is active. The form is
 * rechecked after aiming, so a switch takes effect a frame later, and the robot is chosen if both
 * forms are active.
 */
using UnityEngine;

public class EnemyGunTarget : MonoBehaviour
{
	public GameObject targetCar;

	public GameObject targetRobo;

	public GameObject Robot;

	public GameObject Car;

	private bool isRobo;

	private bool isCar;

	private void Start()
	{
	}

	private void Update()
	{
		if (this.isCar)
		{
			base.transform.LookAt(this.targetCar.transform);
		}
		else if (this.isRobo)
		{
			base.transform.LookAt(this.targetRobo.transform);
		}
		if (this.Robot.activeSelf)
		{
			this.isRobo = true;
			this.isCar = false;
		}
		else if (this.Car.activeSelf)
		{
			this.isCar = true;
			this.isRobo = false;
		}
	}
}
