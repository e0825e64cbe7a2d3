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

	// What the game writes while the action runs.
	public static string Out(Action action) {
		TextWriter was = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		try { action(); } finally { Console.SetOut(was); }
		return w.ToString();
	}
}
