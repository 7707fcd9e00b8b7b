// Stand-in for the Unity engine: only what the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies only this object's components, shallowly, into a new root; unlike Unity, the
		/// children are not copied.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			var copy = new GameObject(original.name);
			foreach (var component in original.components)
			{
				copy.Add((Component)component.MemberwiseClone());
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// Unlike Unity, removal is immediate and only whole objects are accepted; a component
			// fails the cast.
			var gameObject = (GameObject)obj;
			(gameObject.transform.parent?.children ?? Engine.Roots).Remove(gameObject);
		}

		public static T FindObjectOfType<T>() => Engine.Roots.SelectMany(root => root.transform.GetComponentsInChildren<T>()).FirstOrDefault();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		/// <summary>
		/// The transform is not in the component list, so GetComponent&lt;Transform&gt; gives null
		/// here, unlike Unity.
		/// </summary>
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			Engine.Roots.Add(this);
		}

		public static GameObject Find(string path) => Engine.Roots.Find(root => "/" + root.name == path);

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void BroadcastMessage(string methodName)
		{
			foreach (var component in transform.GetComponentsInChildren<Component>())
			{
				Engine.Send(component, methodName);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>() => gameObject.components.OfType<T>().Concat(transform.children.SelectMany(child => child.transform.GetComponentsInChildren<T>())).ToArray();
	}

	public class Transform : Component
	{
		internal readonly List<GameObject> children = new List<GameObject>();

		public Transform parent
		{
			get;
			set
			{
				(field?.children ?? Engine.Roots).Remove(gameObject);
				(value?.children ?? Engine.Roots).Add(gameObject);
				field = value;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			float due = Engine.Time + time;
			Engine.Repeats.Add(() =>
			{
				if (due <= Engine.Time)
				{
					due += repeatRate;
					Engine.Send(this, methodName);
				}
			});
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Writable here; in Unity pixelHeight is read-only.
		/// </summary>
		public int pixelHeight;
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public bool flipX;
	}

	public static class Debug
	{
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
	}

	public static class Mathf
	{
		public static bool Approximately(float a, float b) => Math.Abs(a - b) < 1e-5f;

		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Engine
	{
		internal static readonly List<GameObject> Roots = new List<GameObject>();
		internal static readonly List<Action> Repeats = new List<Action>();
		internal static float Time;

		public static void Clear()
		{
			Roots.Clear();
			Repeats.Clear();
			Time = 0;
		}

		public static void SendToAll(string methodName) => Roots.ToList().ForEach(root => root.BroadcastMessage(methodName));

		/// <summary>Lets time pass, sends Update and runs the repeated calls that are due.</summary>
		public static void Frame(float deltaTime)
		{
			Time += deltaTime;
			SendToAll("Update");
			Repeats.ToList().ForEach(repeat => repeat());
		}

		internal static void Send(Component component, string methodName)
		{
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}
}

// The analytics plug-in: imported, nothing of it called.
namespace UnityEngine.CigAnalytics
{
}
