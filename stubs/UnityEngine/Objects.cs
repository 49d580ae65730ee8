// A stand-in for the Unity engine, not Unity: objects, components and the messages that the host sends them,
// with only the members that this game's scripts, its player (example/) and its tests call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Components are shallow copies, so their references to the original's parts are kept,
		/// where Unity points them at the clone's.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var o = (GameObject)original;
			var clone = new GameObject (o.name + "(Clone)") { tag = o.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.SetActive (o.activeSelf);
			foreach (var c in o.components) {
				var copy = (Component)c.MemberwiseClone ();
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			return clone;
		}

		/// <summary>
		/// Removes the object at once, where Unity waits until the frame ends; a component is
		/// ignored.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject o)
				GameObject.scene.Remove (o);
		}

		// The objects of the scene, active ones unless asked for all, and their components that are of type T.
		public static T[] FindObjectsOfType<T> (bool includeInactive = false) where T : Object {
			return GameObject.scene.Where (o => includeInactive || o.activeSelf).SelectMany (o => o.components.Prepend<Object> (o)).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject => this;

		public GameObject (string name) {
			this.name = name;
			scene.Add (this);
		}

		public void SetActive (bool value) => activeSelf = value;

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public static GameObject Find (string name) => scene.FirstOrDefault (o => o.activeSelf && o.name == name);

		// Calls the method of that name, private ones too, on each component that has it.
		public void SendMessage (string methodName, object value = null) {
			foreach (var c in components.ToList ()) {
				var m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { }

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Turns about the object's own axes.
		public void Rotate (float x, float y, float z) => rotation = rotation * Quaternion.Euler (x, y, z);
	}

	public class Material {
		public Color color;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	// A blank placeholder: no art ships, a sprite is only its name.
	public class Sprite : Object { }

	public class TextMesh : Component {
		public string text;
	}

	public class Collider2D : Component { }

	public class Collision2D {
		public GameObject gameObject;
	}
}
