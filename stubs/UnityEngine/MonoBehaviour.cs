// Stand-in for UnityEngine.MonoBehaviour: messages called by name, Invoke on game time and
// coroutines stepped once a frame by the engine loop (Engine.cs).
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		internal void call(string method)
		{
			for (Type t = GetType(); t != null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int n = m.GetParameters().Length;
					if (m.Name == method && n <= 1)
					{
						Engine.run(() => m.Invoke(this, new object[n]));
						return;
					}
				}
			}
		}

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, -1);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.timers.Add(new Engine.Timer { target = this, method = methodName, due = Engine.now + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.timers.RemoveAll(t => t.target == this && t.method == methodName);
		}

		/// <summary>
		/// Runs the routine up to its first yield now, then one step a frame while the object is
		/// active.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				Engine.coroutines.Add(Tuple.Create(this, routine));
			}
		}
	}
}
