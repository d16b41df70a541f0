// Stands in for the Unity engine: objects, their components and their lifetime, in a plain form.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aliveA = (object)a != null && !a.destroyed;
			bool aliveB = (object)b != null && !b.destroyed;
			return aliveA ? (object)a == b : !aliveB;
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static Object Instantiate(Object original) {
			GameObject from = ObjectOf(original);
			GameObject copy = new GameObject(from.name + "(Clone)", false);
			copy.tag = from.tag;
			copy.components.Clear();
			foreach (Component each in from.components)
				copy.components.Add(each.Copy(copy));
			PlayerLoop.Enter(copy);
			return original is Component ? copy.components[from.components.IndexOf((Component)original)] : copy;
		}

		/// <summary>
		/// The rotation is ignored in this stub, while Unity applies it to the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Object copy = Instantiate(original);
			ObjectOf(copy).transform.position = position;
			return copy;
		}

		// Takes the object out of the scene at the end of the frame.
		public static void Destroy(Object target) {
			// For a component, this stub destroys its whole GameObject, while Unity's Destroy
			// removes only that component.
			GameObject doomed = ObjectOf(target);
			if (doomed != null)
				PlayerLoop.doomed.Add(doomed);
		}

		public static void DontDestroyOnLoad(Object target) {
			ObjectOf(target).kept = true;
		}

		// The game object itself, or a component's object.
		static GameObject ObjectOf(Object target) {
			return target is Component part ? part.gameObject : target as GameObject;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name) : this(name, true) {
		}

		// A prefab is made outside the scene and gets no messages.
		internal GameObject(string name, bool inScene) {
			this.name = name;
			AddComponent(typeof(Transform));
			if (inScene)
				PlayerLoop.Enter(this);
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public Component AddComponent(Type type) {
			Component part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			if (PlayerLoop.objects.Contains(this))
				PlayerLoop.Send(part, "Awake");
			return part;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public void SendMessage(string methodName, object value) {
			foreach (Component part in components.ToArray())
				part.GetType().GetMethod(methodName)?.Invoke(part, new[] { value });
		}

		/// <summary>
		/// A tag that no object has gives null here, while Unity throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindWithTag(string tag) {
			return PlayerLoop.objects.Find(o => o.tag == tag && !o.destroyed);
		}
	}

	public class Component : Object {
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		internal Component Copy(GameObject owner) {
			Component part = (Component)MemberwiseClone();
			part.gameObject = owner;
			return part;
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) {
			PlayerLoop.Run(this, routine);
		}

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public static Quaternion identity {
			// This stub gives all zeros, unlike Unity, whose identity has w set to 1.
			get { return new Quaternion(); }
		}
	}

	public class ControllerColliderHit {
		public ControllerColliderHit(GameObject hit) {
			gameObject = hit;
		}

		public GameObject gameObject { get; }
	}
}
