// Stand-in for the Unity engine (Unity 4 API): components, values and services the game's scripts
// use, with only the members they call. Nothing is drawn or played; no device is touched.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer { }

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D { }

	public class Camera : Behaviour { }

	/// <summary>Plays nothing: each Play is recorded in played, with the clip it had.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play() { played.Add(clip); }
	}

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class Material
	{
		public Color color = Color.white;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color clear { get { return new Color(0, 0, 0, 0); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }

		public static Color Lerp(Color from, Color to, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
				from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		/// <summary>
		/// Prints the floats in full, unlike Unity, which shows three decimals, as RGBA(1.000,
		/// 0.000, 0.000, 1.000).
		/// </summary>
		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 from, Vector3 to, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		}
	}

	public static class Mathf
	{
		public static float Cos(float f) { return (float)Math.Cos(f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>The integer form: max is excluded.</summary>
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Time
	{
		public static float time { get { return Host.time; } }
		/// <summary>
		/// Always Host.Step, 1/60 s, unlike Unity, which gives the last frame's real duration.
		/// </summary>
		public static float deltaTime { get { return Host.Step; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static string persistentDataPath { get; internal set; } = Path.Combine(AppContext.BaseDirectory, "save");

		public static string loadedLevelName { get { return Host.level; } }

		public static void LoadLevel(string name) { Host.LoadLevel(name); }

		/// <summary>Opens nothing: prints the address and keeps it in Host.urls.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
			Host.urls.Add(url);
		}

		public static void Quit() { Host.quit = true; }
	}

	public static class Resources
	{
		internal static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>A sprite of that name where Resources/name.png ships with the game, else null.</summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			// Any type but Sprite gives null here, unlike Unity, which loads any asset type found
			// under Resources.
			if (typeof(T) != typeof(Sprite) || !File.Exists(Path.Combine(folder, path + ".png"))) return null;
			if (!loaded.ContainsKey(path)) loaded[path] = new T { name = path };
			return (T)loaded[path];
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode { Escape, Menu, Home }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Host.keysDown.Contains(key); }

		public static bool GetKeyUp(KeyCode key) { return Host.keysUp.Contains(key); }
	}

	public class WWW
	{
		/// <summary>URL-encodes a string, writing spaces as '+'.</summary>
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so AddComponent adds no required component, unlike Unity; scenes
		/// add each one themselves.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
