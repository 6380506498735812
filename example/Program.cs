// The start: plays the game's opening on the stand-in engine as a player would, tapping what a
// player taps, and prints what the player sees. The save folder lies beside the program, so a
// second run continues: Continue on the menu takes it to where the first run ended.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;

public static class Program
{
	static readonly Dictionary<string, string> labels = new Dictionary<string, string>
	{
		{ "TextoStart", "Menu button" }, { "TextoIntro", "Intro" }, { "pista", "Guide" },
		{ "TextoPista", "Hint" }, { "TextosiTem", "Item" },
	};
	static readonly Dictionary<string, string> shown = new Dictionary<string, string>();
	static string scene, inventory;

	public static void Main()
	{
		Host.NewWorld(Path.Combine(AppContext.BaseDirectory, "save"));
		Scenes.Register();
		Host.Start();
		Play(1);
		Tap("BotonStart", 5);
		if (Application.loadedLevelName != "Pre-Intro") return;
		Play(2);
		Tap("CuchilloIntro", 4);
		Tap("FaderIntro", 2);
		Tap("MaskScenes0", 4);
		Tap("FaderIntro", 2);
		Tap("MaskScenes1", 4);
		Tap("FaderIntro", 4);
		Tap("Logo", 4);
		Tap("FaderIntro", 3);
		Tap("CerrarGuia", 1);
		Tap("BuzonLejos", 5);
		Tap("Buzon", 1);
		Tap("Llave Buzon", 1);
		Tap("BotonAtras", 5);
		Tap("PuertaLejos", 5);
		Tap("Resplandor", 1);
		Tap("PuertaEntradaCasa", 1);
		Tap("PuertaEntradaCasa", 5);
	}

	static void Tap(string name, float seconds)
	{
		Console.WriteLine("> tap " + name);
		GameObject.Find(name).GetComponent<tk2dUIItem>().Tap();
		Play(seconds);
	}

	// Runs that many seconds of frames, printing what changes on the screen.
	static void Play(float seconds)
	{
		for (int i = 0; i < seconds / Host.Step; i++)
		{
			Host.Frame();
			if (Application.loadedLevelName != scene) Console.WriteLine("== Scene: " + (scene = Application.loadedLevelName));
			foreach (string name in labels.Keys)
			{
				GameObject go = GameObject.Find(name);
				string text = go == null ? null : go.GetComponent<TextMeshPro>().text;
				if (!string.IsNullOrEmpty(text) && text != shown.GetValueOrDefault(name)) Console.WriteLine(labels[name] + ": " + text);
				shown[name] = text;
			}
			string items = string.Join(", ", InventoryController._instance.items.Skip(1).Select(s => s.name));
			if (items != inventory) Console.WriteLine("Inventory: [" + (inventory = items) + "]");
		}
	}
}
