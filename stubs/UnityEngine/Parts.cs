// Stand-in for the Unity engine (not Unity's code): the components that the game's scripts use.
// Nothing is drawn or heard: renderers, GUI parts and audio only hold their values, and a sound
// that plays is written to standard output.
using System;

namespace UnityEngine {
	public class Material {
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public void SetTextureOffset(string name, Vector2 offset) { mainTextureOffset = offset; }
		public void SetTextureScale(string name, Vector2 scale) { mainTextureScale = scale; }
	}

	public class Renderer : Component {
		Material shared;
		public Material material { get { return shared ?? (shared = new Material()); } set { shared = value; } }
	}

	public class GUITexture : Behaviour {
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		// The rectangle is centred at the position, its size the local scale, both in screen fractions.
		public bool HitTest(Vector3 screenPoint) {
			Vector3 p = transform.position, s = transform.localScale;
			float x = screenPoint.x / Screen.width, y = screenPoint.y / Screen.height;
			return Math.Abs(x - p.x) <= Math.Abs(s.x) / 2 && Math.Abs(y - p.y) <= Math.Abs(s.y) / 2;
		}
	}

	public class GUIText : Behaviour {
		public string text = "";
		public int fontSize;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play() {
			isPlaying = true;
			if (!mute) Console.WriteLine("sound: " + (clip is null ? "none" : clip.name) + " (" + name + ")");
		}
		public void Stop() { isPlaying = false; }
	}

	public class Collider : Component {
		public bool isTrigger;
		internal virtual void Box(out Vector3 min, out Vector3 max) { min = max = transform.position; }
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);

		// The box is centred at the position, its size scaled by |localScale|.
		internal override void Box(out Vector3 min, out Vector3 max) {
			Vector3 c = transform.position, s = transform.localScale;
			Vector3 half = new Vector3(size.x * Math.Abs(s.x), size.y * Math.Abs(s.y), size.z * Math.Abs(s.z)) * 0.5f;
			min = c - half;
			max = c + half;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
	}
}
