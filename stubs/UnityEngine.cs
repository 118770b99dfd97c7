// Stand-in for the Unity engine: the members the scripts call, plus the host's part
// (scenes built in code, frames of game time, PlayerPrefs kept in PlayerPrefs.txt).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null);
		}

		public static T[] FindObjectsOfType<T> () {
			return Application.objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<T> ().ToArray ();
		}

		public static T FindObjectOfType<T> () {
			return FindObjectsOfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Application.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				component.Call (methodName, value);
			}
		}

		public static GameObject Find (string name) {
			return Application.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal object Call (string methodName, object value = null) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return null;
			}
			ParameterInfo[] parameters = method.GetParameters ();
			object[] arguments;
			try {
				arguments = parameters.Length == 0 ? null : new object[] { Convert.ChangeType (value, parameters [0].ParameterType, CultureInfo.InvariantCulture) };
			} catch (Exception exception) {
				Debug.Log ("Failed to call " + methodName + ": " + exception.Message);
				return null;
			}
			return method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) {
			Application.After (time, () => Call (methodName));
		}

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Application.After (wait != null ? wait.seconds : 0, () => StartCoroutine (routine));
			}
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame {
	}

	public class Transform : Component {
		public Vector3 localScale = Vector3.one;
		public Vector3 localPosition;
	}

	public class RectTransform : Transform {
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
		}
	}

	public class Camera : Behaviour {
		public int cullingMask;
	}

	public class LayerMask {
		static List<string> layers = new List<string> ();

		public static int NameToLayer (string layerName) {
			if (!layers.Contains (layerName)) {
				layers.Add (layerName);
			}
			return layers.IndexOf (layerName);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }

		public static Vector3 operator * (Vector3 v, float d) {
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public class Time {
		public static float timeScale = 1;
	}

	public class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public class Timer {
		public float left;
		public bool realTime;
		public Action action;
	}

	public class Application {
		public const float FrameTime = 1 / 60f;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		static List<Timer> timers = new List<Timer> ();

		public static Timer After (float seconds, Action action) {
			Timer timer = new Timer { left = seconds, action = action };
			timers.Add (timer);
			return timer;
		}

		static Component[] Components () {
			return objects.SelectMany (o => o.components).ToArray ();
		}

		public static void LoadLevel (string name) {
			foreach (Component component in Components ()) {
				component.Call ("OnDisable");
			}
			objects.Clear ();
			timers.Clear ();
			scenes [name] ();
			foreach (string message in new string[] { "Awake", "OnEnable", "Start" }) {
				foreach (Component component in Components ()) {
					IEnumerator routine = component.Call (message) as IEnumerator;
					if (routine != null) {
						((MonoBehaviour)component).StartCoroutine (routine);
					}
				}
			}
		}

		// Runs at least one frame; scaled timers wait while the time scale is 0.
		public static void Run (float seconds) {
			do {
				foreach (Timer timer in timers.ToArray ()) {
					timer.left -= timer.realTime ? FrameTime : FrameTime * Time.timeScale;
					if (timer.left <= 0 && timers.Remove (timer)) {
						timer.action ();
					}
				}
				seconds -= FrameTime;
			} while (seconds > FrameTime / 2);
		}
	}

	public class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> values = File.Exists (FileName)
			? File.ReadAllLines (FileName).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
			: new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static void Save () {
			File.WriteAllLines (FileName, values.Select (p => p.Key + "=" + p.Value));
		}
	}
}

namespace UnityEngine.UI {
}
