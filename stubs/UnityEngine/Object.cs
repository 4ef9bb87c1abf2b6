// Stand-in for the Unity engine's objects: UnityEngine.Object, GameObject, Component and Transform.
// A destroyed object compares equal to null, and Instantiate copies a hierarchy with its internal
// references pointed at the copy, as in Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		static bool alive(Object o)
		{
			return !(o is null) && !o.destroyed;
		}
		public static bool operator ==(Object a, Object b)
		{
			return alive(a) ? ReferenceEquals(a, b) : !alive(b);
		}
		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Destroy takes effect at once here: the flags are set and the object leaves its parent or
		/// the roots, or the component leaves its list, at once. Unity instead destroys at the end
		/// of the current frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject go)
			{
				go.markDestroyed();
				go.transform.attach(null);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		/// <summary>
		/// Instantiate here copies every instance field of each behaviour, private and unserialized
		/// ones included, and calls no Awake. Unity copies only serialized fields and runs Awake on
		/// active copies during the call.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = clone(original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					copyFields(pair.Key, pair.Value, map);
				}
			}
			return copy;
		}

		static GameObject clone(GameObject o, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject c = new GameObject(o.name);
			c.activeSelf = o.activeSelf;
			c.transform.attach(parent);
			c.transform.localPosition = o.transform.localPosition;
			c.transform.localRotation = o.transform.localRotation;
			c.transform.localScale = o.transform.localScale;
			map[o] = c;
			map[o.transform] = c.transform;
			foreach (Component comp in o.components)
			{
				if (!(comp is Transform))
				{
					map[comp] = c.attach((Component)Activator.CreateInstance(comp.GetType(), true));
				}
			}
			foreach (Transform child in o.transform.children)
			{
				clone(child.gameObject, c.transform, map);
			}
			return c;
		}

		static void copyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(from);
					Object inside;
					if (v is Object o && map.TryGetValue(o, out inside))
					{
						v = inside;
					}
					f.SetValue(to, v);
				}
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = (Transform)attach(new Transform());
			Engine.roots.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		internal Component attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal void markDestroyed()
		{
			destroyed = true;
			foreach (Component c in components)
			{
				c.destroyed = true;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.markDestroyed();
			}
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// SetActive here only sets the flag and calls no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)attach(new T());
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			collect(found, includeInactive);
			return found.ToArray();
		}

		void collect<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeSelf)
			{
				return;
			}
			foreach (Component c in components)
			{
				if (c is T t)
				{
					found.Add(t);
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.collect(found, includeInactive);
			}
		}

		/// <summary>
		/// Calls the named method, public or private, on every behaviour of this object. A method
		/// with one parameter gets null; an object with no receiver is not an error.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour b && !b.destroyed)
				{
					b.call(methodName);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>();
		}
	}

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// The parent's position plus the local one; rotation and scale are not composed.
		/// </summary>
		public Vector3 position
		{
			get { return _parent is null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent is null ? value : value - _parent.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position, as in Unity.
		/// </summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				attach(value);
				position = world;
			}
		}

		internal void attach(Transform p)
		{
			if (_parent is null)
			{
				Engine.roots.Remove(gameObject);
			}
			else
			{
				_parent.children.Remove(this);
			}
			_parent = p;
			if (p is null)
			{
				if (!gameObject.destroyed)
				{
					Engine.roots.Add(gameObject);
				}
			}
			else
			{
				p.children.Add(this);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}
}
