// Engine stand-in: a plain replacement for the Unity engine's objects, components, transforms and
// script behaviours, as the game's scripts use them. Engine.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		/// <summary>Clones the object with its children and its components' public field values,
		/// then runs the clones' Awake.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = Engine.Instantiate((GameObject)original);
			clone.transform.position = position;
			return clone;
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj) { Engine.destroyQueue.Add((GameObject)obj); }

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept, prefab;

		/// <summary>A new object belongs to the loaded scene.</summary>
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) Engine.Added(b);
			return c;
		}

		/// <summary>The first component of type T, a base type matching its subclasses.</summary>
		public T GetComponent<T>() {
			foreach (Component c in components) if (c is T t) return t;
			return default;
		}

		/// <summary>Looks at the object itself first, then its children.</summary>
		public T GetComponentInChildren<T>() {
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (Transform child in transform.children) {
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default;
		}

		/// <summary>The first object of that name in the loaded scene or kept from an earlier one.</summary>
		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && !o.destroyed);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
	}

	/// <summary>Positions only add up through the parents; rotation and scale are kept, not applied.</summary>
	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		/// <summary>Runs the routine at once up to its first yield; it goes on after the Updates.</summary>
		public void StartCoroutine(IEnumerator routine) { Engine.StartRoutine(this, routine, null); }

		public void StartCoroutine(string methodName) {
			Engine.StartRoutine(this, (IEnumerator)Engine.Call(this, methodName), methodName);
		}

		public void StopCoroutine(string methodName) { Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.StartRoutine(this, Repeat(methodName, time, repeatRate), methodName);
		}

		IEnumerator Repeat(string methodName, float time, float repeatRate) {
			yield return new WaitForSeconds(time);
			while (true) {
				Engine.Call(this, methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}

		/// <summary>Stand-in only: whether a routine started by that name still runs.</summary>
		public bool IsRunning(string methodName) => Engine.routines.Exists(r => r.owner == this && r.name == methodName);

		public static void print(object message) { Console.WriteLine(message); }
	}
}
