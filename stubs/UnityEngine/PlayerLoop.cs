// Stands in for the Unity engine: its player loop, which loads the scenes and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public static class PlayerLoop {
		// A builder for each scene name, registered by the host.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		// The live objects, in the order they came.
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static string pending;
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wake;
		}

		// Destroys every object not kept by DontDestroyOnLoad and builds the scene.
		public static void Load(string name) {
			foreach (GameObject o in objects.ToArray())
				if (!o.kept)
					Remove(o);
			pending = null;
			Application.loadedLevelName = name;
			Time.sinceLoad = 0;
			scenes[name]();
		}

		// An object kept out of the scene, to be copied in by Instantiate.
		public static GameObject Prefab(string name) {
			return new GameObject(name, false);
		}

		public static void Frame() {
			Time.Step();
			foreach (Component part in Parts()) {
				if (!part.started) {
					part.started = true;
					Send(part, "Start");
				}
				Send(part, "Update");
			}
			foreach (Routine routine in routines.ToArray())
				if (routine.owner.destroyed)
					routines.Remove(routine);
				else if (Time.clock >= routine.wake)
					Resume(routine);
			GUI.Begin();
			foreach (Component part in Parts())
				Send(part, "OnGUI");
			GUI.click = null;
			Input.Next();
			if (pending != null)
				Load(pending);
			foreach (GameObject o in doomed)
				Remove(o);
			doomed.Clear();
		}

		// The player's controller runs into the target; as the physics engine would, the hit goes to
		// every live object.
		public static void Hit(GameObject target) {
			foreach (GameObject o in objects.ToArray())
				o.SendMessage("OnControllerColliderHit", new ControllerColliderHit(target));
		}

		static List<Component> Parts() {
			List<Component> parts = new List<Component>();
			foreach (GameObject o in objects)
				parts.AddRange(o.components);
			return parts;
		}

		internal static void Enter(GameObject o) {
			objects.Add(o);
			foreach (Component part in o.components.ToArray())
				Send(part, "Awake");
		}

		static void Remove(GameObject o) {
			objects.Remove(o);
			o.destroyed = true;
			foreach (Component part in o.components)
				part.destroyed = true;
		}

		// The scripts declare their messages as plain public methods, found by name.
		internal static void Send(Component part, string message) {
			part.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(part, null);
		}

		// Runs the coroutine up to its first yield.
		internal static void Run(MonoBehaviour owner, IEnumerator steps) {
			Resume(new Routine { owner = owner, steps = steps });
		}

		static void Resume(Routine routine) {
			if (!routine.steps.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			if (!routines.Contains(routine))
				routines.Add(routine);
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wake = Time.clock + (wait == null ? 0 : wait.seconds);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
