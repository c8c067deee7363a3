// A plain stand-in for Unity 5 (not Unity itself): the frame loop of Unity's player, time, input and plain physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	// The host lays out the objects, then calls Frame once per frame.
	public static class PlayerLoop {
		public static float step;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		public static void Reset () {
			step = 0.02f;
			objects.Clear ();
			touching.Clear ();
			Input.Reset ();
			Time.timeScale = 1;
			Application.loadedLevelName = "";
			Application.quitting = false;
		}

		public static void Frame () {
			Time.deltaTime = step * Time.timeScale;
			Input.Next ();
			var fresh = Scripts ().Where (script => !script.started).ToList ();
			fresh.ForEach (script => script.started = true);
			// Awake runs here at the next frame, not inside Instantiate as in Unity.
			Send (fresh, "Awake");
			Send (fresh, "Start");
			if (Time.timeScale > 0) {
				// Runs once a frame with deltaTime; Unity runs FixedUpdate as often as its fixed
				// step fits.
				Send (Scripts (), "FixedUpdate");
				Physics ();
			}
			Send (Scripts (), "Update");
			foreach (var gameObject in objects) {
				if ((gameObject.life -= Time.deltaTime) <= 0) {
					gameObject.destroyed = true;
				}
			}
			objects.RemoveAll (gameObject => gameObject.destroyed);
		}

		static List<MonoBehaviour> Scripts () {
			return objects.Where (o => o.inPlay).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static void Send (IEnumerable<MonoBehaviour> scripts, string message, params object[] arguments) {
			foreach (var script in scripts) {
				if (script.gameObject.inPlay) {
					script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, arguments);
				}
			}
		}

		// Bodies and agents move; colliders that begin to overlap tell the scripts of both objects.
		static void Physics () {
			var live = objects.Where (o => o.inPlay).ToList ();
			foreach (var gameObject in live) {
				var body = gameObject.GetComponent<Rigidbody> ();
				if (body) {
					gameObject.transform.position += body.velocity * Time.deltaTime;
				}
				var agent = gameObject.GetComponent<NavMeshAgent> ();
				if (agent && agent.hasPath) {
					gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, agent.destination, agent.speed * Time.deltaTime);
				}
			}
			var colliders = live.SelectMany (o => o.components.OfType<Collider> ()).ToList ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (Vector3.Distance (a.transform.position, b.transform.position) >= a.radius + b.radius) {
						touching.Remove ((a, b));
					} else if (touching.Add ((a, b))) {
						Send (a.gameObject.components.OfType<MonoBehaviour> (), "OnTriggerEnter", b);
						Send (b.gameObject.components.OfType<MonoBehaviour> (), "OnTriggerEnter", a);
					}
				}
			}
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum KeyCode { Space, Escape, B, F, G, P, Q, V, W }

	// The host sets the keys held and the axes; GetKeyDown and GetKeyUp hold for the one frame of the change.
	public static class Input {
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		static HashSet<KeyCode> now = new HashSet<KeyCode> (), before = new HashSet<KeyCode> ();

		internal static void Reset () {
			held.Clear ();
			axes.Clear ();
			now.Clear ();
			before.Clear ();
		}

		internal static void Next () {
			before = now;
			now = new HashSet<KeyCode> (held);
		}

		public static bool GetKey (KeyCode key) => now.Contains (key);
		public static bool GetKeyDown (KeyCode key) => now.Contains (key) && !before.Contains (key);
		public static bool GetKeyUp (KeyCode key) => before.Contains (key) && !now.Contains (key);
		public static float GetAxis (string axisName) => axes.GetValueOrDefault (axisName);
	}

	/// <summary>
	/// No gravity here; a Unity Rigidbody falls by default.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;

		public void AddForce (Vector3 force) {
			velocity += force * Time.deltaTime;
		}
	}

	// A sphere about the object's position; every collider here is a trigger.
	public class Collider : Component {
		public float radius = 0.5f;
	}

	// The ground is the plane y = 0.
	public class CharacterController : Component {
		public bool isGrounded;

		public void Move (Vector3 motion) {
			var position = transform.position + motion;
			isGrounded = position.y <= 0;
			if (isGrounded) {
				position.y = 0;
			}
			transform.position = position;
		}
	}

	// No navigation mesh: the agent goes straight to its destination at its speed.
	public class NavMeshAgent : Component {
		public float speed = 3.5f;
		public float baseOffset;
		public Vector3 destination;
		public bool hasPath { get; private set; }

		public bool SetDestination (Vector3 target) {
			destination = target;
			return hasPath = true;
		}

		public void ResetPath () {
			hasPath = false;
		}
	}

	public class Animator : Component {
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();

		public void SetBool (string name, bool value) => parameters[name] = value;
		public void SetInteger (string name, int value) => parameters[name] = value;
		public bool GetBool (string name) => parameters.TryGetValue (name, out var value) && (bool)value;
		public int GetInteger (string name) => parameters.TryGetValue (name, out var value) ? (int)value : 0;
	}

	// LoadLevel loads nothing here: it records the level asked for. Quit asks the host to stop.
	public static class Application {
		public static string loadedLevelName = "";
		public static bool quitting;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}

		public static void Quit () {
			quitting = true;
		}
	}

	// Like a player's log, Debug.Log writes to standard error.
	public static class Debug {
		public static void Log (object message) {
			System.Console.Error.WriteLine (message);
		}
	}
}
