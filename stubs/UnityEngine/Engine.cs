// Stands in for the Unity engine: the frame loop and level loading that the host program drives,
// with the input, time, application and saved preferences that the scripts read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class Engine {
	public static Dictionary<string, Func<GameObject[]>> levels = new(); //level builders by the name the scripts load
	public static List<GameObject> level = new(); //objects of the loaded level
	public static string levelName;
	public static bool quitting;
	internal static string pending; //level to load at the end of the frame

	//Replaces the level's objects with those the host registered under the name
	public static void Load(string name) {
		pending = null;
		levelName = name;
		level = levels[name]().ToList();
	}

	//One frame: Start for new components, FixedUpdate, physics, Update, then destroys and loads
	public static void Frame(params KeyCode[] keys) {
		Input.Press(keys);
		foreach (Component c in Components()) {
			if (!c.started) {
				c.started = true;
				c.Send("Start");
			}
		}
		Send("FixedUpdate");
		Physics.Step();
		Send("Update");
		Time.time += Time.deltaTime;
		level.RemoveAll(o => o.destroyed);
		if (pending != null) {
			Load(pending);
		}
	}

	static void Send(string message) {
		foreach (Component c in Components()) {
			if (c.started) {
				c.Send(message);
			}
		}
	}

	internal static List<Component> Components() {
		return level.SelectMany(o => o.components).ToList();
	}
}

public static class Application {
	public static void LoadLevel(string name) {
		Engine.pending = name;
	}

	public static void Quit() {
		Engine.quitting = true;
	}
}

public enum KeyCode { LeftArrow, RightArrow, DownArrow }

public static class Input {
	static HashSet<KeyCode> held = new(), before = new();

	internal static void Press(KeyCode[] keys) {
		before = held;
		held = new HashSet<KeyCode>(keys);
	}

	public static bool GetKey(KeyCode key) {
		return held.Contains(key);
	}

	//True only in the frame in which the key goes down
	public static bool GetKeyDown(KeyCode key) {
		return held.Contains(key) && !before.Contains(key);
	}
}

//A fixed step a frame, so the same keys replay the same game
public static class Time {
	public const float deltaTime = 0.02f;
	public static float time;
}

//Kept as key=value lines in a plain file, written at each change
public static class PlayerPrefs {
	public static string path = "PlayerPrefs.txt";

	static Dictionary<string, int> Read() {
		if (!File.Exists(path)) {
			return new Dictionary<string, int>();
		}
		return File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
	}

	public static bool HasKey(string key) {
		return Read().ContainsKey(key);
	}

	public static int GetInt(string key) {
		return Read().GetValueOrDefault(key);
	}

	public static void SetInt(string key, int value) {
		Dictionary<string, int> prefs = Read();
		prefs[key] = value;
		File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
	}
}
