// Stand-in for the outside minimap script: the minimap camera stays above the player's car or robot.
using UnityEngine;

public class MapCanvasController : MonoBehaviour
{
	public Transform playerCar;

	public Transform playerRobot;

	public Transform target;

	public float height = 50f;

	public void ChangeTarget(bool isRobot)
	{
		this.target = isRobot ? this.playerRobot : this.playerCar;
	}

	private void Update()
	{
		base.transform.position = this.target.position + Vector3.up * this.height;
	}
}
