// Stand-in for the Unity engine (not Unity's code): the host's side, which Unity's API does not
// have. It keeps the scene, runs frames with their physics step, copies prefabs, loads levels
// through registered builders and feeds the input; the example and the tests drive it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public const float Step = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static string pendingLevel;
		internal static bool building;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int frame;

		public static string Level { get; private set; }

		public static void Prefab(GameObject g) { g.prefab = true; }
		public static void Register(string level, Action builder) { builders[level] = builder; }

		// Starts the game at this level: the clock and the input start afresh.
		public static void Load(string level) {
			frame = 0;
			Time.time = 0;
			Input.Clear();
			Swap(level);
		}

		public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }
		public static void RunSeconds(float seconds) { Run((int)Math.Round(seconds / Step)); }

		// Each of these holds for one frame, which it runs.
		public static void Key(string key) { Input.keys.Add(key); Frame(); }
		public static void MouseDown(Vector3 point) { Input.mousePosition = point; Input.down = true; Frame(); }
		public static void MouseUp(Vector3 point) { Input.mousePosition = point; Input.up = true; Frame(); }

		static void Swap(string level) {
			pendingLevel = null;
			foreach (GameObject g in objects.ToArray()) Remove(g);
			doomed.Clear();
			touching.Clear();
			Level = level;
			if (!builders.TryGetValue(level, out Action build)) {
				Console.WriteLine("level " + level + " has no builder here: the scene is empty");
				return;
			}
			building = true;
			build();
			building = false;
			foreach (GameObject g in objects.ToArray()) if (g.transform.parent is null) Wake(g);
		}

		internal static List<GameObject> Scene() { return objects.FindAll(g => g.live && g.activeInHierarchy); }

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in Scene())
				foreach (Component c in g.components) if (c is MonoBehaviour b) list.Add(b);
			return list;
		}

		static void Phase(string method) {
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, method, null);
		}

		static void Frame() {
			// Time advances exactly one Step per frame, and FixedUpdate runs once per frame. In
			// Unity, FixedUpdate can run zero or several times in a frame.
			Time.time = (float)(frame * 0.02);
			foreach (MonoBehaviour b in Behaviours()) {
				if (!b.started && !b.destroyed && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call(b, "Start", null);
				}
			}
			Phase("FixedUpdate");
			Physics();
			Phase("Update");
			// OnGUI runs once a frame here, whereas Unity can call it several times a frame, once
			// per GUI event.
			Phase("OnGUI");
			foreach (Object o in doomed.ToArray()) {
				if (o is GameObject g) Remove(g);
				else if (o is Component c && !c.destroyed) { c.gameObject.components.Remove(c); c.destroyed = true; }
			}
			doomed.Clear();
			if (pendingLevel != null) Swap(pendingLevel);
			Input.Clear();
			frame++;
		}

		/// <summary>
		/// Removal sends neither OnDisable nor OnDestroy, both of which Unity sends to a destroyed
		/// object's behaviours.
		/// </summary>
		static void Remove(GameObject g) {
			foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
			g.transform.parent = null;
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			objects.Remove(g);
		}

		// Awake (once) and OnEnable for the live, active behaviours of this object and its children.
		internal static void Wake(GameObject g) {
			if (building || !g.live || !g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour b) Wake(b);
			foreach (Transform child in g.transform.children.ToArray()) Wake(child.gameObject);
		}
		internal static void Wake(MonoBehaviour b) {
			if (!b.awoken) {
				b.awoken = true;
				Call(b, "Awake", null);
			}
			Call(b, "OnEnable", null);
		}

		// Calls the method of that name, public or private, if the behaviour has one; an exception
		// is written to standard error and the frame goes on.
		internal static bool Call(MonoBehaviour b, string name, object value) {
			Type type = b.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m)) {
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
						x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = m;
			}
			if (m == null) return false;
			try {
				ParameterInfo[] ps = m.GetParameters();
				m.Invoke(b, ps.Length == 0 ? null : new[] { value });
			} catch (Exception e) {
				Console.Error.WriteLine("Exception in " + type.Name + "." + name + ": " + (e.InnerException ?? e));
			}
			return true;
		}

		// Instantiate: a live copy of the tree whose references into the tree point at the copies.
		internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(original, null, map);
			root.name = original.name + "(Clone)";
			root.transform.position = position;
			root.transform.rotation = rotation;
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (!(pair.Key is Component) || pair.Key is Transform) continue;
				foreach (FieldInfo f in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					f.SetValue(pair.Value, MapValue(f.GetValue(pair.Key), map));
			}
			Wake(root);
			return root;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map) {
			GameObject g = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localScale = source.transform.localScale;
			g.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				copy.gameObject = g;
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, g.transform, map);
			return g;
		}

		static object MapValue(object value, Dictionary<Object, Object> map) {
			if (value is Object o && map.TryGetValue(o, out Object copy)) return copy;
			if (value is Array array) {
				Array copied = (Array)array.Clone();
				for (int i = 0; i < copied.Length; i++) copied.SetValue(MapValue(array.GetValue(i), map), i);
				return copied;
			}
			return value;
		}

		// Gravity, velocity and landing on solid colliders without a Rigidbody, then the triggers.
		static void Physics() {
			List<GameObject> scene = Scene();
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject g in scene)
				foreach (Component c in g.components) if (c is Collider col) colliders.Add(col);
			foreach (GameObject g in scene) {
				Rigidbody body = g.GetComponent<Rigidbody>();
				if (body is null) continue;
				// Only gravity and a downward landing on top of solid colliders without a
				// Rigidbody are handled. Sideways and upward contacts are not resolved and no
				// OnCollision messages are sent, unlike Unity's physics.
				if (body.useGravity) body.velocity.y += -9.81f * Step;
				g.transform.position += body.velocity * Step;
				Collider own = colliders.Find(c => c.gameObject == g && !c.isTrigger);
				if (own is null || body.velocity.y >= 0) continue;
				foreach (Collider other in colliders) {
					if (other.isTrigger || other.gameObject.GetComponent<Rigidbody>() != null || !Overlap(own, other)) continue;
					own.Box(out Vector3 min, out _);
					other.Box(out _, out Vector3 top);
					g.transform.position += new Vector3(0, top.y - min.y, 0);
					body.velocity.y = 0;
				}
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)>(), left = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					(Collider, Collider) pair = (colliders[i], colliders[j]);
					// Trigger messages go to any overlapping pair where one collider is a trigger,
					// even if neither object has a Rigidbody, which Unity requires for them.
					if (!(pair.Item1.isTrigger || pair.Item2.isTrigger) || !Overlap(pair.Item1, pair.Item2)) continue;
					now.Add(pair);
					if (!touching.Contains(pair)) entered.Add(pair);
				}
			}
			foreach ((Collider, Collider) pair in touching)
				if (!now.Contains(pair) && colliders.Contains(pair.Item1) && colliders.Contains(pair.Item2)) left.Add(pair);
			touching = now;
			foreach ((Collider a, Collider b) in entered) { Tell(a, "OnTriggerEnter", b); Tell(b, "OnTriggerEnter", a); }
			foreach ((Collider a, Collider b) in left) { Tell(a, "OnTriggerExit", b); Tell(b, "OnTriggerExit", a); }
		}

		static bool Overlap(Collider a, Collider b) {
			a.Box(out Vector3 amin, out Vector3 amax);
			b.Box(out Vector3 bmin, out Vector3 bmax);
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		static void Tell(Collider target, string method, Collider other) {
			if (!target.gameObject.activeInHierarchy) return;
			foreach (Component c in target.gameObject.components.ToArray())
				if (c is MonoBehaviour b) Call(b, method, other);
		}
	}
}
