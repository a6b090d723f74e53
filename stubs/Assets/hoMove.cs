// Stand-in for the outside hoMove path script: moves its object from waypoint to waypoint at speed, round and round.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Transform[] waypoints;

	public float speed = 5f;

	private int current;

	private bool paused;

	private bool stopped;

	public void Pause()
	{
		this.paused = true;
	}

	public void Resume()
	{
		this.paused = false;
	}

	/// <summary>
	/// Ends the path for good: Resume does not start it again.
	/// </summary>
	public void Stop()
	{
		this.stopped = true;
	}

	private void Update()
	{
		if (this.paused || this.stopped)
		{
			return;
		}
		Vector3 way = this.waypoints[this.current].position - base.transform.position;
		float step = this.speed * Time.deltaTime;
		if (way.magnitude <= step)
		{
			base.transform.position = this.waypoints[this.current].position;
			this.current = (this.current + 1) % this.waypoints.Length;
		}
		else
		{
			base.transform.position = base.transform.position + way.normalized * step;
		}
	}
}
