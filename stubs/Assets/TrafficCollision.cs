// Stand-in for the outside traffic car script: its object, the wheels, turns at tyrerotationspeed degrees a second.
using UnityEngine;

public class TrafficCollision : MonoBehaviour
{
	public float tyrerotationspeed;

	private void Update()
	{
		base.transform.rotation = base.transform.rotation * Quaternion.AngleAxis(this.tyrerotationspeed * Time.deltaTime, Vector3.right);
	}
}
