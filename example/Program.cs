// The start: does Unity's part. It builds the scenes, opens the menu, and plays typed commands,
// one a line, printing a status line after each:
//   tap NAME | hold NAME SECONDS | key K | wait SECONDS
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main() {
		Scenes.Register();
		Host.Load("Menu");
		Console.WriteLine(Status());
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (line.Trim().Length == 0) continue;
			Do(line);
			Console.WriteLine(Status());
		}
	}

	const string Usage = "commands: tap NAME, hold NAME SECONDS, key K, wait SECONDS";

	public static void Do(string line) {
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The seconds of hold or wait; a command with no word after it, or a number that does not read, is a slip.
		float seconds = 0;
		int at = words[0] == "wait" ? 1 : 2;
		if (words.Length < 2 || words.Length > at && !float.TryParse(words[at], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			Console.WriteLine(Usage);
			return;
		}
		switch (words[0]) {
			case "tap":
			case "hold":
				GameObject g = GameObject.Find(words[1]);
				if (!g || g.GetComponent<GUITexture>() == null) {
					Console.WriteLine("no button " + words[1] + " here");
					return;
				}
				Vector3 p = Point(g);
				Host.MouseDown(p);
				Host.RunSeconds(seconds);
				Host.MouseUp(p);
				break;
			case "key":
				Host.Key(words[1]);
				break;
			case "wait":
				Host.RunSeconds(seconds);
				break;
			default:
				Console.WriteLine(Usage);
				break;
		}
	}

	// The centre of a GUI object, in screen pixels.
	public static Vector3 Point(GameObject g) {
		Vector3 p = g.transform.position;
		return new Vector3(p.x * Screen.width, p.y * Screen.height, 0);
	}

	static string Text(string name) {
		GameObject g = GameObject.Find(name);
		return g ? g.GetComponent<GUIText>().text : "-";
	}

	// Bar widths back into health points.
	static int Points(string name, float width) {
		GameObject g = GameObject.Find(name);
		return (int)Math.Round(g.transform.localScale.x / width * 500);
	}

	public static string Status() {
		string s = Host.Level + " t=" + Time.time.ToString("0.00", CultureInfo.InvariantCulture);
		if (Host.Level != "InGame") return s;
		s += " score=" + Text("Score") + " distance=" + Text("Distance") + " lives=" + Text("Lives") + " shots=" + Text("Ammo")
			+ " wave=" + Text("WaveCount") + " dragon=" + Text("DragonCount") + " hp=" + Points("HPBar", 0.117f);
		return GameObject.Find("BossBar") ? s + " boss=" + Points("BossHP", 0.33f) : s;
	}
}
