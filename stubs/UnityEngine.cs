// A plain stand-in for the Unity engine, which is not rebuilt: only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// An active copy of the object, or of the component's object.
		public static T Instantiate<T>(T original) where T : Object
		{
			Component c = original as Component;
			// Unlike Unity, the copy is always active, and each component is a shallow clone that
			// keeps its started flag, so a clone of a started component never gets Awake or Start.
			GameObject g = c != null ? c.gameObject : original as GameObject, copy = new GameObject(g.name);
			copy.components = g.components.ConvertAll(k => (Component)k.MemberwiseClone());
			copy.components.ForEach(k => k.gameObject = copy);
			return (T)(c != null ? copy.components[g.components.IndexOf(c)] : (Object)copy);
		}

		/// <summary>
		/// Removes the object at once and accepts only a GameObject; Unity also destroys components
		/// and waits until the frame ends.
		/// </summary>
		public static void Destroy(Object o) { Engine.scene.Remove((GameObject)o); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}
		public Transform transform { get { return GetComponent<Transform>(); } }
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() { return (T)(object)components.Find(c => c is T); }
		public T AddComponent<T>() where T : Component, new()
		{
			// Awake waits for the next Engine.Frame, whereas Unity calls it inside AddComponent on
			// an active object.
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public void SendMessage(string method, object value)
		{
			foreach (Component c in components) Engine.Call(c, method, new object[] { value });
		}
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component { public Vector3 position, localScale; }

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) { Engine.Run(routine); }
	}

	public class Collider2D : Behaviour { }
	public class CircleCollider2D : Collider2D { }
	public class Collision { public GameObject gameObject; }
	public class Collision2D { }
	public class Canvas : Behaviour { }
	public class Animator : Behaviour { }
	public class AudioClip : Object { }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float s) { seconds = s; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color { public float r, g, b, a; }

	public static class Mathf
	{
		public static float Clamp(float v, float min, float max) { return Math.Min(Math.Max(v, min), max); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// A frame: the clock, the coroutines due, then Awake and Start of each new active component.
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		class Routine { public IEnumerator body; public float due; }
		static List<Routine> routines = new List<Routine>();
		static float time;

		/// <summary>
		/// No Update is ever called, unlike Unity.
		/// </summary>
		public static void Frame(float seconds)
		{
			time += seconds;
			foreach (Routine r in routines.ToArray())
				if (r.due <= time)
				{
					routines.Remove(r);
					Run(r.body);
				}
			List<Component> fresh = new List<Component>();
			foreach (GameObject g in scene)
				if (g.activeSelf)
					foreach (Component c in g.components)
						if (!c.started) { c.started = true; fresh.Add(c); }
			foreach (Component c in fresh) Call(c, "Awake", null);
			foreach (Component c in fresh) Call(c, "Start", null);
		}

		internal static void Run(IEnumerator body)
		{
			if (!body.MoveNext()) return;
			WaitForSeconds w = body.Current as WaitForSeconds;
			routines.Add(new Routine { body = body, due = time + (w != null ? w.seconds : 0) });
		}

		internal static void Call(Component c, string method, object[] args)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, args);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour { public Color color; }
}
