// Stand-in for the outside VehicleCamera script: the camera sits behind its target and looks down at Angle degrees.
using UnityEngine;

public class VehicleCamera : MonoBehaviour
{
	public Transform target;

	public float distance = 5f;

	public float Angle = 20f;

	public float height = 1f;

	private void Update()
	{
		base.transform.position = this.target.position - this.target.forward * this.distance + Vector3.up * this.height;
		base.transform.rotation = this.target.rotation * Quaternion.AngleAxis(this.Angle, Vector3.right);
	}
}
