// Stand-in for the Unity engine, which is not on these machines and is not rebuilt: only the
// members that the scripts, the example and the tests call. One scene, kept in memory, that
// plays a frame when GameObject.PlayFrame is called; scenes themselves are not written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	/// <summary>
	/// An object of the scene and its components.
	/// </summary>
	public class GameObject {
		private static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		private bool keptOnLoad;
		public string name;
		public string tag;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			scene.Add (this);
		}

		/// <summary>
		/// Adds the component and calls its Awake, as Unity does.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			component.Receive ("Awake");
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject FindWithTag (string tag) {
			return scene.Find (o => o.activeSelf && o.tag == tag);
		}

		public static void DontDestroyOnLoad (GameObject target) {
			target.keptOnLoad = true;
		}

		/// <summary>
		/// Drops every object not given to DontDestroyOnLoad, as leaving a scene does.
		/// </summary>
		internal static void LeaveScene () {
			scene.RemoveAll (o => !o.keptOnLoad);
		}

		/// <summary>
		/// Stand-in only: plays one frame. Start once for each component not started yet, then
		/// FixedUpdate, then Update, on the active objects of the scene.
		/// </summary>
		public static void PlayFrame () {
			foreach (Component component in ActiveComponents ().Where (c => !c.started)) {
				component.started = true;
				component.Receive ("Start");
			}
			foreach (Component component in ActiveComponents ()) {
				component.Receive ("FixedUpdate");
			}
			foreach (Component component in ActiveComponents ()) {
				component.Receive ("Update");
			}
		}

		private static Component[] ActiveComponents () {
			return scene.Where (o => o.activeSelf).SelectMany (o => o.components).ToArray ();
		}
	}

	public class Component {
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.GetComponent<Transform> ();

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		/// <summary>
		/// Calls the method of that name on each component of the object that has it.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component component in gameObject.components.ToArray ()) {
				component.Receive (methodName);
			}
		}

		internal void Receive (string methodName) {
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (this, null);
		}
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// Runs the routine at once; a WaitForSeconds that it yields waits that long for real.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			while (routine.MoveNext ()) {
				if (routine.Current is WaitForSeconds wait) {
					Thread.Sleep (TimeSpan.FromSeconds (wait.seconds));
				}
			}
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
	}

	public class RectTransform : Transform {
	}

	public struct Vector3 {
		public float x, y, z;
	}

	/// <summary>
	/// A unit body over one step: a torque adds to the angular velocity.
	/// </summary>
	public class Rigidbody2D : Component {
		public float angularVelocity;

		public void AddTorque (float torque) {
			angularVelocity += torque;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Saved values, kept in memory.
	/// </summary>
	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static bool HasKey (string key) {
			return values.ContainsKey (key);
		}

		public static int GetInt (string key) {
			return values.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Application {
		public static string loadedLevelName { get; private set; } = "";

		/// <summary>
		/// Raised by each Quit; the process goes on.
		/// </summary>
		public static event Action quitting;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			GameObject.LeaveScene ();
		}

		public static void Quit () {
			quitting?.Invoke ();
		}
	}
}
