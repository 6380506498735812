// Replacement for Easy Save 2: keeps each saved value under its key in one save file,
// save.json in Application.persistentDataPath, so values survive a restart. Only the types the
// game saves: bool, int and lists of sprites, which are kept by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;

public static class ES2
{
	static string path;
	static JsonObject data;

	// The save file's contents; read again when the save folder changes.
	static JsonObject Data()
	{
		string file = Path.Combine(Application.persistentDataPath, "save.json");
		if (file != path)
		{
			path = file;
			data = File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)).AsObject() : new JsonObject();
		}
		return data;
	}

	public static void Save<T>(T value, string key)
	{
		JsonObject saved = Data();
		if (value is bool b) saved[key] = b;
		else if (value is int i) saved[key] = i;
		else if (value is IEnumerable<UnityEngine.Object> list) saved[key] = new JsonArray(list.Select(o => (JsonNode)o?.name).ToArray());
		else throw new NotSupportedException("ES2 cannot save a " + typeof(T));
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, saved.ToJsonString());
	}

	public static T Load<T>(string key) { return Data()[key].GetValue<T>(); }

	/// <summary>Each saved name comes back as the sprite of that name.</summary>
	public static List<T> LoadList<T>(string key) where T : UnityEngine.Object, new()
	{
		return Data()[key].AsArray().Select(n => n == null ? null : Named<T>((string)n)).ToList();
	}

	public static bool Exists(string key) { return Data().ContainsKey(key); }

	static T Named<T>(string name) where T : UnityEngine.Object, new()
	{
		return Resources.Load<T>(name) ?? new T { name = name };
	}
}
