// Stand-in for the Unity engine: the host's part that Unity plays for a loaded scene (the frame loop,
// messages, coroutines, destruction, level loads and touch input). The example and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Example")]
[assembly: InternalsVisibleTo("Game.Tests")]

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string levelToLoad;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static int frameCount;

		/// <summary>Keeps the object and its children out of the scene, as a prefab.</summary>
		public static void Prefab(GameObject go)
		{
			foreach (GameObject part in go.Hierarchy())
				objects.Remove(part);
		}

		/// <summary>One frame of that many seconds: Awake and OnEnable for what was added or activated, Start, Update, coroutines, then destruction and level loads.</summary>
		public static void Frame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.down = Input.pressed;
			Input.up = Input.released;
			Input.pressed = Input.released = false;
			// Awake and OnEnable wait for the next Frame here. Unity calls them as soon as a
			// component is added to, or instantiated on, an active object.
			foreach (Behaviour b in Behaviours())
				if (!b.awoken && Live(b, false))
				{
					b.awoken = true;
					Call(b, "Awake");
				}
			foreach (Behaviour b in Behaviours())
				if (b.awoken && !b.enableSent && Live(b, true))
				{
					b.enableSent = true;
					Call(b, "OnEnable");
				}
			foreach (Behaviour b in Behaviours())
				if (!b.started && b.enableSent && Live(b, true))
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (Behaviour b in Behaviours())
				if (b.started && b.enableSent && Live(b, true))
					Call(b, "Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (c.frame < frameCount && coroutines.Contains(c) && c.Ready())
					Step(c);
			foreach (Object o in toDestroy.ToArray())
				Remove(o);
			toDestroy.Clear();
			if (levelToLoad != null)
			{
				levelToLoad = null;
				foreach (GameObject go in objects.ToArray())
					if (go.transform.parent == null && !go.keptOnLoad)
						Remove(go);
			}
			Input.down = Input.up = false;
		}

		/// <summary>Runs frames of 1/30 s for that much game time.</summary>
		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 0.001f; t += 1 / 30f)
				Frame(1 / 30f);
		}

		public static void MouseDown(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.pressed = true;
		}

		public static void MouseMove(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
		}

		public static void MouseUp()
		{
			Input.released = true;
		}

		/// <summary>Empties the scene, PlayerPrefs, time and input.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null)
					Remove(go);
			objects.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			levelToLoad = null;
			Application.loadedLevelName = null;
			PlayerPrefs.DeleteAll();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.pressed = Input.released = Input.down = Input.up = false;
			Input.mousePosition = Vector3.zero;
		}

		static List<Behaviour> Behaviours()
		{
			List<Behaviour> all = new List<Behaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is Behaviour b)
						all.Add(b);
			return all;
		}

		static bool Live(Behaviour b, bool needEnabled)
		{
			return !b.destroyed && !b.gameObject.destroyed && b.gameObject.activeInHierarchy && (!needEnabled || b.enabled);
		}

		/// <summary>Calls the method of that name, public or private, taking the value or, without one, nothing.</summary>
		internal static object Call(object target, string name, object value = null)
		{
			MethodInfo method = Find(target.GetType(), name, value == null ? 0 : 1) ?? (value == null ? null : Find(target.GetType(), name, 0));
			if (method == null)
				return null;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static MethodInfo Find(Type type, string name, int argCount)
		{
			if (methods.TryGetValue((type, name, argCount), out MethodInfo found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (method.Name == name && method.GetParameters().Length == argCount)
						found = method;
			return methods[(type, name, argCount)] = found;
		}

		/// <summary>Runs the coroutine at once up to its first yield.</summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.frame = frameCount;
			if (c.owner == null || !c.owner.gameObject.activeInHierarchy || !c.routine.MoveNext())
			{
				coroutines.Remove(c);
				return;
			}
			c.wait = c.routine.Current;
			if (c.wait is WaitForSeconds wait)
				c.resumeAt = Time.time + wait.seconds;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			coroutines.RemoveAll(c => c.owner == owner && (name == null || c.name == name));
		}

		internal static void Destroy(Object obj)
		{
			toDestroy.Add(obj);
		}

		/// <summary>OnDisable for what was enabled below the object, and its coroutines stop.</summary>
		internal static void Deactivate(GameObject go)
		{
			foreach (GameObject part in go.Hierarchy())
				foreach (Component c in part.components.ToArray())
					if (c is MonoBehaviour b)
					{
						StopCoroutines(b, null);
						if (b.enableSent)
						{
							b.enableSent = false;
							Call(b, "OnDisable");
						}
					}
		}

		static void Remove(Object o)
		{
			if (o.destroyed)
				return;
			GameObject go = o as GameObject;
			Component component = o as Component;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
					Remove(child.gameObject);
				foreach (Component c in go.components.ToArray())
					Remove(c);
				go.transform.parent = null;
				objects.Remove(go);
			}
			else if (component is Behaviour b)
			{
				if (b.enableSent)
					Call(b, "OnDisable");
				if (b.awoken)
					Call(b, "OnDestroy");
				if (b is MonoBehaviour mb)
					StopCoroutines(mb, null);
			}
			o.destroyed = true;
			if (component != null && !(component is Transform))
				component.gameObject.components.Remove(component);
		}
	}
}
