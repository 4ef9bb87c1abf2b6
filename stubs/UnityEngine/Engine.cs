// Stand-in for the Unity player loop, with the host's side of it: scenes registered by name,
// frames of a given length, and the keys and touches of the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float repeat;
		}

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<Tuple<MonoBehaviour, IEnumerator>> coroutines = new List<Tuple<MonoBehaviour, IEnumerator>>();
		internal static double now;
		internal static string pendingScene;
		static List<Action> later = new List<Action>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		static readonly List<Touch> nextTouches = new List<Touch>();
		static readonly MainThread mainThread = new MainThread();

		public static string scene { get; private set; }
		public static bool quit { get; set; }

		public static GameObject[] Roots
		{
			get { return roots.ToArray(); }
		}

		public static void AddScene(string name, Action build)
		{
			builders[name] = build;
		}

		/// <summary>
		/// Destroys every object of the current scene and runs the builder of the named one.
		/// </summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in roots.ToArray())
			{
				Object.Destroy(go);
			}
			scene = name;
			builders[name]();
		}

		public static void Press(KeyCode key)
		{
			nextKeys.Add(key);
		}

		public static void Touch(TouchPhase phase, float x, float y)
		{
			nextTouches.Add(new Touch { phase = phase, position = new Vector2(x, y) });
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			Input.keys = new HashSet<KeyCode>(nextKeys);
			Input.touches = nextTouches.ToArray();
			nextKeys.Clear();
			nextTouches.Clear();
			Task frame = new Task(step);
			frame.RunSynchronously(mainThread);
			frame.GetAwaiter().GetResult();
			Input.keys.Clear();
			Input.touches = new Touch[0];
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		/// <summary>
		/// Queues work for the next frame, as a service answers after a call.
		/// </summary>
		internal static void Later(Action action)
		{
			later.Add(action);
		}

		internal static void run(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e is TargetInvocationException ? e.InnerException : e);
			}
		}

		static void step()
		{
			List<Action> due = later;
			later = new List<Action>();
			foreach (Action a in due)
			{
				run(a);
			}
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in roots.ToArray())
			{
				live.AddRange(go.GetComponentsInChildren<MonoBehaviour>());
			}
			foreach (MonoBehaviour b in live)
			{
				if (!b.awoken)
				{
					b.awoken = true;
					b.call("Awake");
				}
			}
			foreach (MonoBehaviour b in live)
			{
				if (running(b) && !b.started)
				{
					b.started = true;
					b.call("Start");
				}
			}
			foreach (string message in new[] { "FixedUpdate", "Update" })
			{
				foreach (MonoBehaviour b in live)
				{
					if (running(b) && b.started)
					{
						b.call(message);
					}
				}
			}
			foreach (Timer t in timers.OrderBy(t => t.due).ToArray())
			{
				if (t.due > now || !timers.Contains(t))
				{
					continue;
				}
				if (t.repeat >= 0 && !t.target.destroyed)
				{
					t.due += t.repeat;
				}
				else
				{
					timers.Remove(t);
				}
				if (!t.target.destroyed)
				{
					t.target.call(t.method);
				}
			}
			foreach (Tuple<MonoBehaviour, IEnumerator> c in coroutines.ToArray())
			{
				if (!running(c.Item1) || !c.Item2.MoveNext())
				{
					coroutines.Remove(c);
				}
			}
		}

		static bool running(MonoBehaviour b)
		{
			return !b.destroyed && b.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// The main thread: a continuation that a script queues while a frame runs (such as
		/// Mainmenu's ContinueWith after the config fetch) runs on it at once.
		/// </summary>
		sealed class MainThread : TaskScheduler
		{
			protected override void QueueTask(Task task)
			{
				TryExecuteTask(task);
			}

			protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
			{
				return TryExecuteTask(task);
			}

			protected override IEnumerable<Task> GetScheduledTasks()
			{
				return new Task[0];
			}
		}
	}
}
