// Stand-in for the Unity engine: the player loop that Unity runs, driven here by the host a frame of 1/60 s at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// A coroutine, an Invoke or a Destroy, due at a game time.
		/// </summary>
		private class Timer
		{
			public MonoBehaviour owner;

			public IEnumerator routine;

			public string method;

			public float repeat;

			public GameObject doomed;

			public double due;
		}

		public static List<GameObject> objects = new List<GameObject>();

		/// <summary>
		/// The host's scene builders, by the names that Application.LoadLevel is given.
		/// </summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static string levelToLoad;

		private static double now;

		private static List<Timer> timers = new List<Timer>();

		private static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		public static void Load(string name)
		{
			Engine.levelToLoad = null;
			Engine.objects.Clear();
			Engine.timers.Clear();
			Engine.touching.Clear();
			Application.loadedLevelName = name;
			Engine.scenes[name]();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60f); i++)
			{
				Engine.Step();
			}
		}

		public static void Step()
		{
			Time.deltaTime = Time.timeScale / 60f;
			Engine.now += Time.deltaTime;
			Time.time = (float)Engine.now;
			// Awake waits for the frame after a script is added; Unity calls it as the object is
			// created or loaded.
			List<MonoBehaviour> fresh = Engine.Scripts().FindAll((MonoBehaviour script) => !script.started);
			foreach (MonoBehaviour script in fresh)
			{
				Engine.Send(script, "Awake");
			}
			foreach (MonoBehaviour script in fresh)
			{
				script.started = true;
				Engine.Send(script, "Start");
			}
			Engine.Physics();
			foreach (MonoBehaviour script in Engine.Scripts())
			{
				if (script.started && script.gameObject.activeInHierarchy)
				{
					Engine.Send(script, "Update");
				}
			}
			Engine.timers.RemoveAll((Timer t) => t.owner != null && (!Engine.objects.Contains(t.owner.gameObject) || t.routine != null && !t.owner.gameObject.activeInHierarchy));
			foreach (Timer timer in Engine.timers.ToArray())
			{
				if (timer.due > Engine.now + 1e-6 || !Engine.timers.Remove(timer))
				{
					continue;
				}
				if (timer.doomed != null)
				{
					Engine.Remove(timer.doomed);
				}
				else if (timer.routine != null)
				{
					Engine.Resume(timer);
				}
				else
				{
					Engine.Send(timer.owner, timer.method);
					if (timer.repeat > 0f)
					{
						timer.due += timer.repeat;
						Engine.timers.Add(timer);
					}
				}
			}
			if (Engine.levelToLoad != null)
			{
				Engine.Load(Engine.levelToLoad);
			}
		}

		public static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Engine.Resume(new Timer { owner = owner, routine = routine });
		}

		public static void StopCoroutines(MonoBehaviour owner)
		{
			Engine.timers.RemoveAll((Timer t) => t.owner == owner && t.routine != null);
		}

		public static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			Engine.timers.Add(new Timer { owner = owner, method = method, repeat = repeat, due = Engine.now + time });
		}

		public static void Later(GameObject doomed, float time)
		{
			Engine.timers.Add(new Timer { doomed = doomed, due = Engine.now + time });
		}

		/// <summary>
		/// Runs a coroutine up to its next yield, and has it resume after the wait it yields, or the next frame.
		/// </summary>
		private static void Resume(Timer timer)
		{
			if (timer.routine.MoveNext())
			{
				WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
				// Any yield but WaitForSeconds, such as WaitForEndOfFrame, resumes next frame
				// here; Unity resumes that one at the end of the same frame.
				timer.due = Engine.now + (wait != null ? wait.seconds : 0f);
				Engine.timers.Add(timer);
			}
		}

		private static void Remove(GameObject go)
		{
			Engine.objects.Remove(go);
			foreach (Transform child in go.transform.children)
			{
				Engine.Remove(child.gameObject);
			}
		}

		private static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in Engine.objects)
			{
				if (go.activeInHierarchy)
				{
					scripts.AddRange(go.components.OfType<MonoBehaviour>());
				}
			}
			return scripts;
		}

		private static void Send(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A message method must take exactly the arguments sent, or Invoke throws; Unity also
			// accepts OnCollisionEnter without its Collision.
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>
		/// Moves each Rigidbody by its velocity, then tells both objects of each pair that has begun to overlap,
		/// where at least one has a Rigidbody.
		/// </summary>
		private static void Physics()
		{
			List<GameObject> bodies = Engine.objects.FindAll((GameObject go) => go.activeInHierarchy && go.GetComponent<Collider>() != null);
			foreach (GameObject go in Engine.objects)
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null && go.activeInHierarchy)
				{
					// No gravity or drag here; Unity pulls a Rigidbody down by default.
					go.transform.position = go.transform.position + body.velocity * Time.deltaTime;
				}
			}
			HashSet<(GameObject, GameObject)> overlaps = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < bodies.Count; i++)
			{
				for (int j = i + 1; j < bodies.Count; j++)
				{
					GameObject a = bodies[i];
					GameObject b = bodies[j];
					float reach = a.GetComponent<Collider>().radius;
					Vector3 between = b.transform.position - a.transform.position;
					if ((a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null) || between.magnitude >= reach + b.GetComponent<Collider>().radius)
					{
						continue;
					}
					overlaps.Add((a, b));
					if (!Engine.touching.Contains((a, b)))
					{
						ContactPoint[] contacts = new ContactPoint[] { new ContactPoint { point = a.transform.position + between.normalized * reach } };
						// Only OnCollisionEnter is sent, and bodies pass through each other; Unity
						// also sends OnCollisionStay and OnCollisionExit and pushes bodies apart.
						Engine.Tell(a, new Collision { gameObject = b, contacts = contacts });
						Engine.Tell(b, new Collision { gameObject = a, contacts = contacts });
					}
				}
			}
			Engine.touching = overlaps;
		}

		private static void Tell(GameObject go, Collision collision)
		{
			foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToArray())
			{
				Engine.Send(script, "OnCollisionEnter", collision);
			}
		}
	}
}
