// Stand-in for the Unity engine (Unity 4 API): the object model the game's scripts use, with only
// the members they call. No rendering, physics or device; Host.cs runs the frames and the scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// As in Unity, a destroyed object equals null and is false.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>
		/// Plain reference equality, so a destroyed object does not Equal null, unlike Unity, whose
		/// Equals uses the same null rule as ==.
		/// </summary>
		public override bool Equals(object o) { return base.Equals(o); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object o) { Host.Destroy(o); }

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.Root().keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Host.Live().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		public string tag;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.Add(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Host.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			var found = new List<T>();
			var todo = new Stack<Transform>();
			todo.Push(transform);
			while (todo.Count > 0)
			{
				Transform t = todo.Pop();
				found.AddRange(t.gameObject.components.OfType<T>());
				for (int i = t.children.Count - 1; i >= 0; i--) todo.Push(t.children[i]);
			}
			return found.ToArray();
		}

		public static GameObject Find(string name)
		{
			return Host.Live().FirstOrDefault(g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that no object has gives null in this stub, even one never defined, unlike
			// Unity, which throws for an undefined tag.
			return Host.Live().FirstOrDefault(g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.Live().Where(g => g.tag == tag).ToArray();
		}

		internal GameObject Root()
		{
			Transform t = transform;
			while (t.parent != null) t = t.parent;
			return t.gameObject;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Host.StartCoroutine(this, routine); }

		public void StopCoroutine(IEnumerator routine) { Host.StopCoroutine(routine); }
	}

	public class Transform : Component
	{
		Transform _parent;
		Vector3 euler;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }

		public Vector3 position
		{
			// Only the parents' positions are added, with no rotation or scale, unlike Unity's
			// world position.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		// Read back in 0..360, as Unity does: -210 reads 150.
		public Vector3 localEulerAngles
		{
			get { return euler; }
			set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public Transform parent
		{
			get { return _parent; }
			set
			{
				// Reparenting keeps localPosition, so the world position can move, unlike Unity's
				// parent setter, which keeps the world position.
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
			}
		}

		static float Wrap(float angle)
		{
			angle %= 360f;
			return angle < 0 ? angle + 360f : angle;
		}
	}
}
