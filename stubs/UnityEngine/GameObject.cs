// Stand-in for the Unity engine, not Unity: the scene's objects, their components and the player loop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> scene = new List<GameObject>();

		public string name;
		public Transform transform;
		bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			scene.Add(this);
		}

		// Inactive when it or a parent is
		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// No OnEnable or OnDisable runs here, unlike Unity.
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake or OnEnable runs here, unlike Unity's AddComponent.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(Component component in components)
			{
				if(component is T)
					return (T)component;
			}
			return null;
		}

		// Calls the method of that name on every behaviour of this object
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach(Component component in components)
			{
				if(component is MonoBehaviour)
					received |= ((MonoBehaviour)component).Call(methodName, value);
			}
			if(!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// The first active object of that name
		public static GameObject Find(string name)
		{
			foreach(GameObject gameObject in scene)
			{
				if(gameObject.name == name && gameObject.activeInHierarchy)
					return gameObject;
			}
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			// Only the first component of the type on each object is found here; Unity returns
			// them all.
			List<T> found = new List<T>();
			foreach(GameObject gameObject in scene)
			{
				T component = gameObject.GetComponent<T>();
				if(gameObject.activeInHierarchy && component != null)
					found.Add(component);
			}
			return found.ToArray();
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string name
		{
			get { return gameObject.name; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// Calls this behaviour's method of that name, whatever its access; false when it has none
		internal bool Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method == null)
				return false;
			method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			return true;
		}
	}

	// The host's part: a new scene, and one frame of it
	public static class PlayerLoop
	{
		public static void NewScene()
		{
			GameObject.scene.Clear();
			Camera.main = null;
			Input.Reset();
		}

		// Each active behaviour's Start once, before its first Update
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> active = new List<MonoBehaviour>();
			foreach(GameObject gameObject in GameObject.scene)
			{
				if(gameObject.activeInHierarchy)
				{
					foreach(Component component in gameObject.components)
					{
						if(component is MonoBehaviour)
							active.Add((MonoBehaviour)component);
					}
				}
			}
			foreach(MonoBehaviour behaviour in active)
			{
				if(!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start", null);
				}
			}
			foreach(MonoBehaviour behaviour in active)
				behaviour.Call("Update", null);
			Input.touchCount = 0;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	// The engine's log, on standard error
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}
}
