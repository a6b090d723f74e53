// Stand-in for the outside SmoothFollow camera script: the camera follows its target from behind and above.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;

	public float distance = 10f;

	public float height = 5f;

	public void SetTarget(Transform t)
	{
		this.target = t;
	}

	private void Update()
	{
		base.transform.position = this.target.position - this.target.forward * this.distance + Vector3.up * this.height;
		base.transform.LookAt(this.target);
	}
}
