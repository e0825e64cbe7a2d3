// Stand-in for the Unity engine (not Unity's code): time, input, screen, saved preferences, level
// loading and the device services, as plain static classes that the host drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get { return Host.Step; } }
	}

	public enum KeyCode { C }

	public static class Input {
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static bool down, up;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(string name) { return keys.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key.ToString().ToLowerInvariant()); }
		/// <summary>
		/// Only button 0 can read true in this stub; Unity also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		internal static void Clear() { keys.Clear(); down = up = false; }
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1280 by 720 here, while Unity gives the size of the actual display or window.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	// Ints kept in a plain text file of "key=value" lines; PLAYERPREFS_FILE names it.
	public static class PlayerPrefs {
		static Dictionary<string, int> values;
		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; } }
		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int>();
					if (File.Exists(FilePath)) {
						foreach (string line in File.ReadAllLines(FilePath)) {
							string[] kv = line.Split('=');
							if (kv.Length == 2 && int.TryParse(kv[1], out int v)) values[kv[0]] = v;
						}
					}
				}
				return values;
			}
		}
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { return Values.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save() { File.WriteAllLines(FilePath, Values.Select(kv => kv.Key + "=" + kv.Value)); }
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Console.WriteLine("level: " + name);
			Host.pendingLevel = name;
		}
	}

	public static class Handheld {
		public static void Vibrate() { Console.WriteLine("vibrate"); }
	}
}
