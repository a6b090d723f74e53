/*
 * Turns this object each frame so its forward and up match the main camera's, keeping it parallel
 * to the view plane; the camera is found by tag once.
 */
using UnityEngine;

public class CameraFacingBillBoard : MonoBehaviour
{
	public Camera main_Camera;

	private void Start()
	{
		this.main_Camera = GameObject.FindWithTag("MainCamera").transform.GetComponent<Camera>();
	}

	private void Update()
	{
		base.transform.LookAt(base.transform.position + this.main_Camera.transform.rotation * Vector3.forward, this.main_Camera.transform.rotation * Vector3.up);
	}
}
