// Plain stand-in for the Unity engine, not Unity itself: only the types and members the game's
// scripts call, behaving as Unity does where the scripts rely on it. Engine holds the host's own
// calls (load a new scene, press a key, run a frame) that Unity's player makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// The clone's Awake waits for the next RunFrame, whereas Unity runs it inside Instantiate;
		/// any Object but a GameObject throws here on the cast.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject copy = ((GameObject)original).Copy();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// As in Unity, the object goes at the end of the frame.
		public static void Destroy(Object obj)
		{
			if(obj)
				Engine.destroyQueue.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes; Unity also calls OnEnable or OnDisable on the object's behaviours
		/// at once.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(Component component in components)
				if(component is T)
					return (T)component;
			return null;
		}

		/// <summary>
		/// A message that no component handles passes silently here, while Unity logs an error for
		/// it by default.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach(Component component in components.ToArray())
				Engine.Call(component, methodName);
		}

		// Only objects active in the hierarchy are found; "A/B" is a B whose parent is an A.
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach(GameObject gameObject in all)
			{
				Transform step = gameObject.transform;
				int i = path.Length - 1;
				while(i >= 0 && step != null && step.gameObject.name == path[i])
				{
					step = step.parent;
					i--;
				}
				if(i < 0 && gameObject.activeInHierarchy)
					return gameObject;
			}
			return null;
		}

		internal GameObject Copy()
		{
			GameObject copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localRotation = transform.localRotation;
			foreach(Component component in components)
				if(component != transform)
					copy.components.Add(component.CopyTo(copy));
			foreach(Transform child in transform)
				child.gameObject.Copy().transform.parent = copy.transform;
			return copy;
		}

		internal void Forget()
		{
			destroyed = true;
			all.Remove(this);
			foreach(Transform child in transform)
				child.gameObject.Forget();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		// Each field is copied; a list gets a list of its own, so wiring the copy leaves this one alone.
		internal Component CopyTo(GameObject owner)
		{
			// References into the copied hierarchy still point at the original objects, whereas
			// Unity redirects them to the clone's own.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			foreach(FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if(field.GetValue(this) is IList)
					field.SetValue(copy, Activator.CreateInstance(field.FieldType, field.GetValue(this)));
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
		private Transform parentTransform;
		private List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if(parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null)
					value.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return children.GetEnumerator();
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		// Degrees, applied as Unity does: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			double cx = Math.Cos(x * Math.PI / 360), sx = Math.Sin(x * Math.PI / 360);
			double cy = Math.Cos(y * Math.PI / 360), sy = Math.Sin(y * Math.PI / 360);
			double cz = Math.Cos(z * Math.PI / 360), sz = Math.Sin(z * Math.PI / 360);
			Quaternion q;
			q.x = (float)(sx * cy * cz + cx * sy * sz);
			q.y = (float)(cx * sy * cz - sx * cy * sz);
			q.z = (float)(cx * cy * sz - sx * sy * cz);
			q.w = (float)(cx * cy * cz + sx * sy * sz);
			return q;
		}
	}

	public class BoxCollider : Component
	{
		public bool enabled = true;
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Debug.Log("AudioSource.Play " + gameObject.name);
		}

		public void Stop()
		{
			Debug.Log("AudioSource.Stop " + gameObject.name);
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		internal static KeyCode pressed;

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed == key;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Only sets Engine.quit, which ends Program's input loop, while Unity closes the player.
		/// </summary>
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.quit = true;
		}

		/// <summary>
		/// Logs the address and opens nothing, unlike Unity.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The host's side of the stand-in: what Unity's player does around the scripts.
	/// </summary>
	public static class Engine
	{
		public static bool quit;
		internal static List<Object> destroyQueue = new List<Object>();
		private static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
		private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void NewScene()
		{
			GameObject.all.Clear();
			destroyQueue.Clear();
			awoken.Clear();
			started.Clear();
			quit = false;
		}

		// Input.GetKeyDown sees the key in the next frame only.
		public static void PressKey(KeyCode key)
		{
			Input.pressed = key;
		}

		// Every Awake, then Start once before a behaviour's first Update, then Update, then the Destroys.
		public static void RunFrame()
		{
			foreach(MonoBehaviour behaviour in Behaviours())
				if(awoken.Add(behaviour))
					Call(behaviour, "Awake");
			foreach(MonoBehaviour behaviour in Behaviours())
				if(behaviour.enabled && started.Add(behaviour))
					Call(behaviour, "Start");
			foreach(MonoBehaviour behaviour in Behaviours())
				if(behaviour.enabled && started.Contains(behaviour))
					Call(behaviour, "Update");
			// A destroyed component only gets the flag and stays in its object's list, so it keeps
			// getting Update, and no OnDestroy is ever called; Unity removes it and calls
			// OnDestroy.
			foreach(Object obj in destroyQueue)
			{
				GameObject gameObject = obj as GameObject;
				if(gameObject != null)
				{
					gameObject.transform.parent = null;
					gameObject.Forget();
				}
				obj.destroyed = true;
			}
			destroyQueue.Clear();
			Input.pressed = KeyCode.None;
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach(GameObject gameObject in GameObject.all)
				if(gameObject.activeInHierarchy)
					foreach(Component component in gameObject.components)
						if(component is MonoBehaviour)
							behaviours.Add((MonoBehaviour)component);
			return behaviours;
		}

		internal static void Call(Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null)
				method.Invoke(component, null);
		}
	}
}
