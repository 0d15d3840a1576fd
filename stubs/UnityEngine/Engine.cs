// Stand-in for the Unity player's host loop (not a Unity type): scenes, frames, coroutines, input and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<string> Log = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int pendingLevel = -1;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		static bool loading;
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
			public int frame;
		}

		public static void AddScene(string name, Action builder)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, builder));
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
			{
				Frame();
			}
		}

		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				Kill(go);
			}
			scenes.Clear();
			routines.Clear();
			doomed.Clear();
			Log.Clear();
			pendingLevel = -1;
			frame = 0;
			Time.time = 0f;
		}

		public static bool Tap(string name)
		{
			return Gesture(name, null);
		}

		public static bool Drag(string name, float x, float y)
		{
			return Gesture(name, new Vector3(x, y, 0f));
		}

		/// <summary>
		/// Press on the active object of that name, drag to a point if one is given, release; a frame
		/// after each event.
		/// </summary>
		static bool Gesture(string name, Vector3? point)
		{
			GameObject target = GameObject.Find(name);
			if (target == null)
			{
				return false;
			}
			Input.mousePosition = target.transform.position;
			// Here any active object of that name gets the mouse messages with no collider,
			// whereas Unity sends them only to objects whose collider is under the pointer.
			// OnMouseDrag is also sent once, not on every frame the button is held as in Unity.
			Send(target, "OnMouseDown");
			Frame();
			if (point != null)
			{
				Input.mousePosition = point.Value;
				Send(target, "OnMouseDrag");
				Frame();
			}
			Send(target, "OnMouseUp");
			Frame();
			return true;
		}

		public static void Attach(GameObject gameObject, Component component)
		{
			gameObject.Add(component);
		}

		/// <summary>
		/// The object of that name, active or not, for the host's look at the scene.
		/// </summary>
		public static GameObject Find(string name)
		{
			return objects.Find(go => go.name == name);
		}

		internal static void Write(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		internal static void Destroy(Object obj)
		{
			if (obj != null)
			{
				doomed.Add(obj);
			}
		}

		/// <summary>
		/// Awake runs once a behaviour's object is active, and never while a scene is being built.
		/// </summary>
		internal static void WakeAll()
		{
			if (loading)
			{
				return;
			}
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component component in go.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour != null && !behaviour.awake && go.activeInHierarchy)
					{
						behaviour.awake = true;
						Call(behaviour, "Awake");
					}
				}
			}
		}

		internal static bool Send(GameObject target, string method)
		{
			bool received = false;
			foreach (Component component in target.components.ToArray())
			{
				if (component is MonoBehaviour && Call(component, method))
				{
					received = true;
				}
			}
			return received;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
			return new Coroutine();
		}

		static bool Call(object target, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(target.GetType(), name);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type type = key.Key; method == null && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[key] = method;
			}
			if (method == null)
			{
				return false;
			}
			try
			{
				method.Invoke(method.IsStatic ? null : target, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + key.Key.Name + "." + name);
			}
			return true;
		}

		static void Step(Routine routine)
		{
			bool more;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e.GetType().Name + ": " + e.Message + " in " + routine.owner.GetType().Name + "." + routine.body.GetType().Name);
				more = false;
			}
			if (!more)
			{
				routines.Remove(routine);
				return;
			}
			// Any yielded value other than WaitForSeconds resumes on the next frame, so yielding a
			// Coroutine does not wait for it to finish as it does in Unity.
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = wait == null ? 0f : Time.time + wait.seconds;
			routine.frame = frame;
		}

		/// <summary>
		/// Start, Update, coroutines, the frame's Destroys, then a pending scene load; then time moves on.
		/// </summary>
		static void Frame()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component component in go.components)
				{
					if (component is MonoBehaviour)
					{
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started && Runs(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			// Frame never calls LateUpdate, FixedUpdate or OnEnable, which Unity calls on running
			// behaviours.
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started && Runs(behaviour))
				{
					Call(behaviour, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(routine);
				}
				else if (routine.frame < frame && Time.time >= routine.resumeAt - 0.001f)
				{
					Step(routine);
				}
			}
			foreach (Object obj in doomed.ToArray())
			{
				Kill(obj);
			}
			doomed.Clear();
			if (pendingLevel >= 0)
			{
				Load();
			}
			frame++;
			Time.time = frame * Time.deltaTime;
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.awake && behaviour.gameObject.activeInHierarchy;
		}

		static void Load()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.kept && go.transform.parent == null)
				{
					Kill(go);
				}
			}
			Application.loadedLevel = level;
			Application.loadedLevelName = scenes[level].Key;
			Write("scene " + level + " " + scenes[level].Key);
			loading = true;
			try
			{
				scenes[level].Value();
			}
			finally
			{
				loading = false;
			}
			WakeAll();
		}

		/// <summary>
		/// Destroying here sends no OnDisable or OnDestroy, which Unity calls on the object's
		/// behaviours.
		/// </summary>
		static void Kill(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component component = (Component)obj;
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Kill(child.gameObject);
			}
			foreach (Component component in go.components)
			{
				component.destroyed = true;
			}
			go.transform.parent = null;
			go.destroyed = true;
			objects.Remove(go);
		}
	}
}
