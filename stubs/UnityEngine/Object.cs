// Stand-in for the Unity engine (not Unity's code): the object model. Objects, components and
// transforms, SendMessage, Instantiate and the deferred Destroy.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object {
		internal bool destroyed;
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object counts as null, as in the engine.
		static bool Gone(Object o) { return o is null || o.destroyed; }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only GameObjects can be copied here; Unity's Instantiate also copies a Component and
			// its object.
			return Host.Copy((GameObject)original, position, rotation);
		}
		public static void Destroy(Object obj) { Host.doomed.Add(obj); }
		public static T[] FindObjectsOfType<T>() where T : Component {
			List<T> found = new List<T>();
			foreach (GameObject g in Host.Scene())
				foreach (Component c in g.components)
					if (c is T t) found.Add(t);
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab;
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; internal set; } = true;
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}
		// In the running scene: not removed, and not part of a prefab.
		internal bool live { get { return !destroyed && !transform.root.gameObject.prefab; } }

		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			// Deactivation never sends OnDisable, which Unity sends.
			if (!was && activeInHierarchy) Host.Wake(this);
		}

		public T GetComponent<T>() where T : class {
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour b && !Host.building && live && activeInHierarchy) Host.Wake(b);
			return c;
		}

		public void SendMessage(string methodName) { Send(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { Send(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { Send(methodName, null, options); }
		void Send(string methodName, object value, SendMessageOptions options) {
			if (destroyed || !activeInHierarchy) return;
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && Host.Call(b, methodName, value)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) {
			foreach (GameObject g in Host.Scene()) if (g.name == name) return g;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) {
			// An undefined tag gives null here, unlike Unity, which throws.
			foreach (GameObject g in Host.Scene()) if (g.tag == tag) return g;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Host.Scene().FindAll(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) {
			foreach (Component c in gameObject.components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		public static void print(object message) { Console.WriteLine(message); }
	}

	// Rotations stay identity in this game: a child's position is its parent's plus its own.
	public sealed class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			// A child's position ignores its parent's scale, which Unity applies to the local
			// position.
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}
		// Setting the parent keeps the local position.
		public Transform parent {
			get { return parentTransform; }
			// Unity's parent setter keeps the world position instead.
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public Transform root { get { return parentTransform is null ? this : parentTransform.root; } }

		public Transform Find(string name) { return children.Find(c => c.name == name); }
		public Transform FindChild(string name) { return Find(name); }
		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }
	}
}
