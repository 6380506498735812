// Stand-in for the Unity engine: the part of the engine that runs the game, for the example and the
// tests. It loads scenes by the build order in ProjectSettings/BuildScenes.txt, building each one
// with the builder the host registered for it (the part a scene file plays), and runs frames.
// The world is static, as in Unity: one world at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Seconds of game time in one frame.</summary>
		public const float Step = 1f / 60f;

		/// <summary>Addresses Application.OpenURL was asked to open, oldest first.</summary>
		public static readonly List<string> urls = new List<string>();

		/// <summary>Set by Application.Quit; Frame runs no more frames after it.</summary>
		public static bool quit;

		internal static float time;
		internal static string level = "";
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

		static readonly string[] scenes = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "BuildScenes.txt"));
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame, pendingLoad = -1;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public int startFrame;
		}

		/// <summary>Ends the world that was, and starts an empty one that saves in saveFolder.</summary>
		public static void NewWorld(string saveFolder)
		{
			foreach (GameObject go in objects.ToList()) Kill(go);
			builders.Clear(); toAwake.Clear(); toDestroy.Clear(); routines.Clear();
			urls.Clear(); keysDown.Clear(); keysUp.Clear();
			time = 0; frame = 0; pendingLoad = -1; level = ""; quit = false;
			Application.persistentDataPath = saveFolder;
			I2.Loc.LocalizationManager.Reset();
		}

		/// <summary>build creates the objects the scene holds and sets their fields.</summary>
		public static void Register(string scene, Action build) { builders[scene] = build; }

		/// <summary>Loads scene 0, as the game does when it starts.</summary>
		public static void Start() { Load(0); }

		public static void Frame(int count = 1)
		{
			for (int i = 0; i < count && !quit; i++) OneFrame();
		}

		/// <summary>Holds a key down, or lets it go: GetKeyUp sees the release in the next frame.</summary>
		public static void SetKey(KeyCode key, bool down)
		{
			if (down) keysDown.Add(key);
			else if (keysDown.Remove(key)) keysUp.Add(key);
		}

		static void OneFrame()
		{
			frame++;
			time += Step;
			AwakeNew();
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started && b.enabled))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started && b.enabled)) Send(b, "FixedUpdate");
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started && b.enabled)) Send(b, "Update");
			Resume(false);
			Resume(true);
			keysUp.Clear();
			DestroyPending();
			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				Load(index);
			}
		}

		static void Load(int index)
		{
			foreach (GameObject go in objects.ToList())
			{
				if (!go.Root().keep) Kill(go);
			}
			level = scenes[index];
			Action build;
			if (builders.TryGetValue(level, out build)) build();
			AwakeNew();
			foreach (MonoBehaviour b in Behaviours().Where(b => !toDestroy.Contains(b.gameObject.Root())))
			{
				Send(b, "OnLevelWasLoaded", index);
			}
			DestroyPending();
		}

		internal static void LoadLevel(string name)
		{
			int index = Array.IndexOf(scenes, name);
			if (index < 0) Debug.Log("Error: level '" + name + "' is not in the build settings");
			else pendingLoad = index;
		}

		internal static IEnumerable<GameObject> Live() { return objects.ToList(); }

		internal static void Add(GameObject go) { objects.Add(go); }

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour b) toAwake.Add(b);
		}

		internal static void Destroy(Object o)
		{
			if (!toDestroy.Contains(o)) toDestroy.Add(o);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static void AwakeNew()
		{
			List<MonoBehaviour> now = toAwake.ToList();
			toAwake.Clear();
			foreach (MonoBehaviour b in now.Where(b => !b.destroyed)) Send(b, "Awake");
		}

		static void DestroyPending()
		{
			List<Object> now = toDestroy.ToList();
			toDestroy.Clear();
			foreach (Object o in now)
			{
				if (o is GameObject go) Kill(go);
				else if (o is Component c)
				{
					c.gameObject.components.Remove(c);
					c.destroyed = true;
				}
			}
		}

		static void Kill(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToList()) Kill(child.gameObject);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
		}

		/// <summary>
		/// Sends a message to every behaviour of the object that has a method of that name, public or
		/// not; the argument goes only to a method that takes one.
		/// </summary>
		internal static void SendMessage(GameObject target, string method, object arg)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList()) Send(b, method, arg);
		}

		static void Send(MonoBehaviour b, string method, object arg = null)
		{
			if (b.destroyed) return;
			MethodInfo m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(x => x.Name == method && x.GetParameters().Length <= 1)
				.OrderByDescending(x => x.GetParameters().Length == (arg == null ? 0 : 1)).FirstOrDefault();
			if (m == null) return;
			try
			{
				m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body, startFrame = frame };
			if (Advance(r)) routines.Add(r);
		}

		internal static void StopCoroutine(IEnumerator body)
		{
			routines.RemoveAll(r => r.body == body);
		}

		// Runs a routine to its next yield; false when it has ended.
		static bool Advance(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.until = w == null ? 0 : time + w.seconds;
			return true;
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Routine r in routines.ToList())
			{
				if (r.owner.destroyed)
				{
					routines.Remove(r);
					continue;
				}
				bool atEnd = r.body.Current is WaitForEndOfFrame;
				if (atEnd != endOfFrame || time < r.until || (!atEnd && r.startFrame == frame)) continue;
				r.startFrame = frame;
				if (!Advance(r)) routines.Remove(r);
			}
		}
	}
}
