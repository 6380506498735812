using System;
using System.IO;
using System.Linq;
using System.Reflection;
using I2.Loc;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game for a test as the example does: a world of its own, the example's scene
/// builders, frames run and tk2dUIItems tapped.
/// </summary>
public static class Play
{
	/// <summary>A world saving in folder (a new one when null), started at the menu.</summary>
	public static string NewGame(string folder = null)
	{
		folder = folder ?? Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
		Host.NewWorld(folder);
		Scenes.Register();
		Rooms.Register();
		Host.Start();
		Host.Frame();
		return folder;
	}

	public static void Seconds(float seconds) { Host.Frame((int)Math.Ceiling(seconds / Host.Step)); }

	/// <summary>Has scene hold the room's objects and those of build, and goes there.</summary>
	public static void Build(string scene, Action build)
	{
		Host.Register(scene, () =>
		{
			Scenes.Room();
			build();
		});
		Go(scene);
	}

	/// <summary>
	/// An object holding script T, as a scene file holds it: a sprite, renderers, a sound and a
	/// collider, with each tk2dSprite field an object of the field's name, three clips, and the
	/// scene it leads to. A tap on it sends message.
	/// </summary>
	public static T Rig<T>(string name, string message = null, string scene = null) where T : MonoBehaviour
	{
		return (T)Rig(typeof(T), name, message, scene);
	}

	public static MonoBehaviour Rig(Type type, string name, string message = null, string scene = null)
	{
		GameObject go = Part(name, null);
		if (message != null) Scenes.Tap(go, message);
		var script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
		foreach (FieldInfo field in type.GetFields())
		{
			if (field.FieldType == typeof(tk2dSprite)) field.SetValue(script, Part(field.Name, go).GetComponent<tk2dSprite>());
			else if (field.FieldType == typeof(AudioClip[])) field.SetValue(script, Scenes.Clips("0", "1", "2"));
			else if (field.Name == "scene") field.SetValue(script, scene);
		}
		return script;
	}

	/// <summary>Tap targets with a sound, one a name, under parent, that send message to target.</summary>
	public static void Buttons(GameObject target, string message, GameObject parent, params string[] names)
	{
		foreach (string name in names)
		{
			GameObject button = Scenes.Make(name, null, parent);
			button.AddComponent<AudioSource>();
			Scenes.Tap(button, message, target);
		}
	}

	/// <summary>Taps name count times.</summary>
	public static void Tap(string name, int count)
	{
		for (int i = 0; i < count; i++) Tap(name);
	}

	/// <summary>Sets the named flags of the GameController and saves them, as the game does.</summary>
	public static void Flags(string names)
	{
		foreach (string name in names.Split(',', StringSplitOptions.RemoveEmptyEntries))
		{
			PropertyInfo property = typeof(GameController).GetProperty(name);
			if (property != null) property.SetValue(gc, true);
			else typeof(GameController).GetField(name).SetValue(gc, true);
		}
		gc.SaveGameStatus();
	}

	public static bool Flag(string name) { return (bool)typeof(GameController).GetProperty(name).GetValue(gc); }

	static GameObject Part(string name, GameObject parent)
	{
		GameObject go = Scenes.Make(name, null, parent);
		go.AddComponent<tk2dSprite>();
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<MeshRenderer>();
		go.AddComponent<AudioSource>();
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	/// <summary>Loads scene and waits until its fader has cleared.</summary>
	public static void Go(string scene)
	{
		Application.LoadLevel(scene);
		Seconds(1.5f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	/// <summary>Waits out the fade to black and the load, then checks the scene reached.</summary>
	public static void Reaches(string scene)
	{
		Seconds(3.5f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	public static bool Tap(string name) { return Find<tk2dUIItem>(name).Tap(); }

	public static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	public static GameController gc { get { return GameController._controller; } }

	public static InventoryController iv { get { return InventoryController._instance; } }

	public static string Term(string term) { return LocalizationManager.GetTermTranslation(term); }

	public static string Hint { get { return Find<TextMeshPro>("TextoPista").text; } }

	public static string Items { get { return string.Join(",", iv.items.Skip(1).Select(s => s.name)); } }

	/// <summary>Puts items in the inventory as a pickup does.</summary>
	public static void Give(params string[] items)
	{
		foreach (string item in items) iv.AddItems(new GameObject(item));
	}

	/// <summary>Selects item with the inventory's arrow and lights it with the glow, as a player does.</summary>
	public static void Highlight(string item)
	{
		while (iv.items[iv.CurrentSelected].name != item) Tap("SiguienteObjeto");
		if (!iv.activateHighLight) Tap("Resplandor");
	}

	/// <summary>The plays the object's AudioSource has made.</summary>
	public static int Plays(string name) { return Find<AudioSource>(name).played.Count; }

	public static bool Shown(tk2dSprite sprite) { return sprite.color.a > 0; }
}
