// Stand-in of Unity's engine (UnityEngine), which can't run here and is not rebuilt: a plain
// scene of GameObjects with only the members that the game's scripts call. Engine.cs beside it
// plays the host's part.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	
	public class Object {
		
		public string name;
		
		/// <summary>
		/// Removes obj at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			Engine.doomed.Add(obj);
		}
		
		public static void DestroyImmediate (Object obj) {
			Engine.Remove(obj);
		}
		
		/// <summary>
		/// Every loaded object of that type, inactive ones too.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = new List<Object>();
			// Unity's FindObjectsOfType leaves inactive objects out; this loop keeps them.
			foreach (GameObject go in Engine.objects) {
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}
	}
	
	public class GameObject : Object {
		
		public bool active = true;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		
		public Animation animation { get { return GetComponent<Animation>(); } }
		
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}
		
		/// <summary>
		/// Calls methodName on each behaviour of this object; one that returns IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			if (!Engine.objects.Contains(this)) return;
			// A message that no behaviour has is skipped silently here, while Unity's SendMessage
			// by default logs an error that it has no receiver.
			foreach (Component c in components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null) Engine.Call(b, methodName, value);
			}
		}
		
		public static GameObject Find (string name) {
			foreach (GameObject go in Engine.objects) if (go.active && go.name == name) return go;
			return null;
		}
		
		public static GameObject FindWithTag (string tag) {
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			foreach (GameObject go in Engine.objects) if (go.active && go.tag == tag) return go;
			return null;
		}
	}
	
	public class Component : Object {
		
		public GameObject gameObject;
		
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
		public ParticleEmitter particleEmitter { get { return gameObject.GetComponent<ParticleEmitter>(); } }
	}
	
	public class Behaviour : Component {
	}
	
	public class MonoBehaviour : Behaviour {
		
		internal bool started;
		
		/// <summary>
		/// Runs routine at once up to its first yield; the frame loop resumes it when it is due.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}
	}
	
	public class WaitForSeconds {
		
		public float seconds;
		
		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
	
	public class Transform : Component {
		
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
		
		public void LookAt (Transform target) {
			LookAt(target.position);
		}
		
		public void LookAt (Vector3 worldPosition) {
			forward = (worldPosition - position).normalized;
		}
	}
	
	public struct Vector3 {
		
		public float x, y, z;
		
		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
		
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 0 ? this * (1 / m) : zero; } }
		
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		
		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}
	}
	
	public class AudioClip : Object {
	}
	
	public class AudioSource : Behaviour {
		
		public AudioClip clip;
		public bool isPlaying;
		
		/// <summary>
		/// Only sets the flag: no sound plays and isPlaying never turns false, unlike Unity, where
		/// it ends with the clip.
		/// </summary>
		public void Play () {
			isPlaying = true;
		}
	}
	
	public class AnimationClip : Object {
		
		public float length;
	}
	
	public class Animation : Behaviour {
		
		public AnimationClip clip;
		string playing;
		
		public void Play () {
			playing = clip.name;
		}
		
		/// <summary>
		/// Switches at once, where Unity blends the clips over a fade time.
		/// </summary>
		public void CrossFade (string animation) {
			playing = animation;
		}
		
		public bool IsPlaying (string name) {
			// True for the last clip named until another is played, however long ago; Unity's
			// IsPlaying turns false once the clip ends.
			return playing == name;
		}
	}
	
	public class Rigidbody : Component {
		
		public Vector3 velocity;
	}
	
	public class Collider : Component {
	}
	
	public class Camera : Behaviour {
	}
	
	public class GUITexture : Behaviour {
	}
	
	public class ParticleEmitter : Component {
		
		public bool emit = true;
	}
	
	public class Texture2D : Object {
	}
	
	public class Time {
		
		/// <summary>
		/// Fixed at one frame of 0.02 s, while Unity's deltaTime varies from frame to frame.
		/// </summary>
		public static float deltaTime { get { return Engine.frameTime; } }
	}
	
	public class Mathf {
		
		public static float Clamp01 (float value) {
			return value < 0 ? 0 : value > 1 ? 1 : value;
		}
	}
	
	public struct Color {
		
		public float r, g, b, a;
		
		public Color (float r, float g, float b, float a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
		
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}
	
	public struct Rect {
		
		public float x, y, width, height;
		
		public Rect (float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}
	
	public class GUI {
		
		public static Color color = Color.white;
		
		/// <summary>
		/// Nothing is rendered here.
		/// </summary>
		public static void DrawTexture (Rect position, Texture2D image) {
		}
	}
	
	public class Gizmos {
		
		public class Line {
			public Vector3 from, to;
			public Color color;
		}
		
		public static Color color = Color.white;
		/// <summary>
		/// The lines drawn in this frame's OnDrawGizmos, kept to be read back.
		/// </summary>
		public static List<Line> lines = new List<Line>();
		
		public static void DrawLine (Vector3 from, Vector3 to) {
			lines.Add(new Line { from = from, to = to, color = color });
		}
	}
	
	public class Debug {
		
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
	
	public class Application {
		
		public static string loadedLevelName = "";
		
		public static void LoadLevel (string name) {
			// Only records the name: the scene is not replaced, unlike Unity, which unloads the
			// current level and loads the named one.
			loadedLevelName = name;
		}
	}
	
	/// <summary>
	/// Kept in memory; a missing key reads 0 or "".
	/// </summary>
	public class PlayerPrefs {
		
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		
		public static int GetInt (string key) {
			object value;
			return prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}
		
		public static void SetInt (string key, int value) {
			prefs[key] = value;
		}
		
		public static string GetString (string key) {
			object value;
			return prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
		}
		
		public static void SetString (string key, string value) {
			prefs[key] = value;
		}
		
		public static void DeleteKey (string key) {
			prefs.Remove(key);
		}
	}
	
	public struct Resolution {
		
		public int width, height;
	}
	
	public class Screen {
		
		/// <summary>
		/// The device's native size, set by the host.
		/// </summary>
		public static Resolution currentResolution;
		public static int width, height;
		public static bool fullScreen;
		/// <summary>
		/// The refresh rate that the last SetResolution asked for.
		/// </summary>
		public static int preferredRefreshRate;
		
		public static void SetResolution (int width, int height, bool fullscreen, int preferredRefreshRate) {
			Screen.width = width;
			Screen.height = height;
			Screen.fullScreen = fullscreen;
			Screen.preferredRefreshRate = preferredRefreshRate;
		}
	}
	
	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }
	
	public class QualitySettings {
		
		public static QualityLevel currentLevel = QualityLevel.Good;
	}
	
	public enum iPhoneGeneration {
		iPhoneUnknown, iPhone4, iPhone4S, iPhone5, iPhone5C, iPhone5S, iPodTouch5Gen,
		iPadUnknown, iPadMini1Gen, iPad2Gen, iPad3Gen, iPad4Gen, iPadMini2Gen, iPad5Gen
	}
	
	public class iPhoneSettings {
		
		/// <summary>
		/// The device's generation, set by the host.
		/// </summary>
		public static iPhoneGeneration generation;
	}
}
