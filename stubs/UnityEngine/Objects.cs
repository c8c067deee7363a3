// A plain stand-in for Unity 5 (not Unity itself): objects, components and transforms.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		// Copies the prefab with its components and their field values; the copy is in play, the prefab is not.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var component in source.components) {
				copy.components.Add (component.CopyTo (copy));
			}
			return copy;
		}

		// The object is gone at the end of the frame in which t seconds of game time have passed.
		public static void Destroy (Object obj, float t = 0) {
			// Only GameObjects are handled: a component passed here fails the cast, whereas Unity
			// removes just that component.
			var gameObject = (GameObject)obj;
			gameObject.life = System.Math.Min (gameObject.life, t);
		}

		// As in Unity, a destroyed object counts as false.
		public static implicit operator bool (Object obj) {
			return obj is GameObject gameObject ? !gameObject.destroyed : obj != null;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool prefab;
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;
		internal float life = float.PositiveInfinity;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			PlayerLoop.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;
		internal bool inPlay => activeSelf && !destroyed && !prefab;

		public void SetActive (bool value) {
			// Only the flag changes; Unity also calls OnEnable or OnDisable.
			activeSelf = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
	}

	public class Component : Object {
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal Component CopyTo (GameObject copy) {
			var component = (Component)MemberwiseClone ();
			component.gameObject = copy;
			component.started = false;
			return component;
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
	}

	// No parents here: local and world values are the same.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value.x, value.y, value.z); }
		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}
	}
}
