using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine state is one scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	static Play() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "runner-prefs-" + Guid.NewGuid() + ".txt"));
	}

	// Starts a level built by the given builder.
	public static void Start(Action build) {
		Host.Register("test", build);
		Host.Load("test");
	}

	public static GameObject Make(string name, Transform parent = null) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		return g;
	}

	// The example's InGame scene, with sound and vibration on; the preferences are read on the first frame.
	public static void Game(int lives = 2) {
		Scenes.Register();
		UnityEngine.Random.InitState(5);
		PlayerPrefs.SetInt("audio", 1);
		PlayerPrefs.SetInt("vibrate", 1);
		Host.Load("InGame");
		M.lifePlayer = lives;
	}

	public static ManagerGameControll M { get { return GameObject.Find("GameManagement").GetComponent<ManagerGameControll>(); } }
	public static GameObject Player { get { return GameObject.FindGameObjectWithTag("player"); } }
	public static string Text(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }

	public static GameObject Spawn(GameObject prefab, float x, float y) {
		return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
	}
	public static GameObject OnPlayer(GameObject prefab) {
		Vector3 p = Player.transform.position;
		return Spawn(prefab, p.x, p.y);
	}

	// A typed command of the example, or a wait; returns what the game wrote meanwhile.
	public static string Do(string command) { return Out(() => Program.Do(command)); }
	public static string Wait(float seconds) { return Out(() => Host.RunSeconds(seconds)); }

	// Runs frames until done() holds, at most the given seconds.
	public static string Until(Func<bool> done, float seconds) {
		return Out(() => { for (int i = 0; i < seconds / Host.Step && !done(); i++) Host.Run(1); });
	}

	// What the game writes while the action runs.
	public static string Out(Action action) {
		TextWriter was = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		try { action(); } finally { Console.SetOut(was); }
		return w.ToString();
	}
}
