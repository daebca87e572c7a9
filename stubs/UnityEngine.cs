// Stand-in for the Unity engine (UnityEngine), which no registry serves and which is not rebuilt here:
// only the members that the game's scripts call, doing plain work. The host's side is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static Object Instantiate(Object original)
		{
			// This stub casts the original to GameObject, so passing a component throws; Unity
			// clones the component's whole object instead. The rotation is dropped here.
			return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
		}

		// A scene object with the original's components and their public fields; a field that points at
		// a component of the original points at the clone's own. Awake runs once all are there.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)");
			clone.transform.position = position;
			for (int i = 1; i < source.components.Count; i++)
				clone.Attach(source.components[i].GetType());
			for (int i = 1; i < source.components.Count; i++)
			{
				foreach (var field in source.components[i].GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					var value = field.GetValue(source.components[i]);
					if (value is Component linked && linked.gameObject == source)
						value = clone.components[source.components.IndexOf(linked)];
					field.SetValue(clone.components[i], value);
				}
			}
			foreach (var behaviour in clone.components.OfType<MonoBehaviour>().ToList())
				behaviour.Call("Awake");
			return clone;
		}

		public static void Destroy(Object obj)
		{
			// Only a GameObject is marked for removal. A component passed here is left in place,
			// whereas Unity removes it.
			if (obj is GameObject gone)
				gone.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool destroyed;
		internal bool kept;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			Attach(typeof(Transform));
			this.inScene = inScene;
			if (inScene)
				Host.scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		internal Component Attach(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent needs in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(needs.required) == null)
					AddComponent(needs.required);
			var component = Attach(componentType);
			// Only Awake runs here. Unity also calls OnEnable on a new component of an active
			// object.
			if (inScene && component is MonoBehaviour behaviour)
				behaviour.Call("Awake");
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public static GameObject Find(string name)
		{
			return Host.scene.FirstOrDefault(found => found.name == name);
		}

		public void SendMessage(string methodName)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}

		public Camera camera
		{
			get { return gameObject.GetComponent<Camera>(); }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Step(new Host.Routine { owner = this, steps = routine });
		}

		public void StartCoroutine(string methodName)
		{
			Call(methodName);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invoke { owner = this, method = methodName, due = Host.time + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			Host.invokes.RemoveAll(invoke => invoke.owner == this);
		}

		// Calls the method by name, as the engine does, and runs it as a coroutine when it returns one.
		internal void Call(string methodName)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null && method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine)
				StartCoroutine(routine);
		}
	}

	public class Camera : Component
	{
		// No projection: a screen point is a point of the scene.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		// No colliders: every object is a unit square, and the latest created one on the point is hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			var hit = Host.scene.LastOrDefault(found => Math.Abs(found.transform.position.x - ray.origin.x) <= 0.5f && Math.Abs(found.transform.position.y - ray.origin.y) <= 0.5f);
			hitInfo = new RaycastHit { transform = hit?.transform };
			return hit != null;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			// Only a flag is set. It stays true until Stop, whereas Unity's isPlaying turns false
			// when a clip ends.
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (clip != null)
				Host.say("sound: " + clip.name + " plays at " + position);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity
		{
			get { return new Quaternion(); }
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			Host.pendingLevel = index;
		}

		public static void Quit()
		{
			Host.quit = true;
		}

		public static void OpenURL(string url)
		{
			Host.say("no browser here; it would open " + url);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out var value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			// Values are held in memory only and are lost when the program ends; Unity keeps them
			// between runs.
			values[key] = value;
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public enum TouchPhase
	{
		Began
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static readonly List<KeyCode> keys = new List<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random();

		public static int Range(int min, int max)
		{
			return numbers.Next(min, max);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type required;

		public RequireComponent(Type requiredComponent)
		{
			required = requiredComponent;
		}
	}
}
