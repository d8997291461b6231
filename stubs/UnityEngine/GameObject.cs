// Stand-in for the Unity engine: GameObject, a named holder of components in the scene hierarchy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		bool active = true;

		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found && !component.destroyed)
					return found;
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			// Inactive children are searched too here. Unity's GetComponentInChildren skips
			// inactive objects unless asked to include them.
			foreach (GameObject go in Hierarchy())
			{
				T found = go.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			// Reactivating sends no OnEnable at once here; it waits for the next Host.Frame. Unity
			// calls OnEnable during SetActive(true).
			active = value;
			if (wasActive && !activeInHierarchy)
				Host.Deactivate(this);
		}

		/// <summary>Calls the method of that name, public or private, on each of the object's behaviours.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour behaviour)
					Host.Call(behaviour, methodName, value);
		}

		/// <summary>The first active object in the scene with that name.</summary>
		public static GameObject Find(string name)
		{
			// Only whole names match here. Unity also accepts a path with '/'.
			foreach (GameObject go in Host.objects)
				if (go.name == name && !go.destroyed && go.activeInHierarchy)
					return go;
			return null;
		}

		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return this;
			foreach (Transform child in transform.children.ToArray())
				foreach (GameObject go in child.gameObject.Hierarchy())
					yield return go;
		}

		/// <summary>A copy of this object and its children, with the components' fields copied (arrays not shared).</summary>
		internal GameObject Clone(Transform parent)
		{
			GameObject clone = new GameObject(name);
			clone.active = active;
			clone.tag = tag;
			clone.transform.parent = parent;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localScale = transform.localScale;
			foreach (Component component in components)
			{
				if (component is Transform)
					continue;
				Component copy = (Component)Activator.CreateInstance(component.GetType());
				copy.gameObject = clone;
				for (Type type = component.GetType(); type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(component);
						field.SetValue(copy, value is Array array ? array.Clone() : value);
					}
				if (component is Behaviour behaviour)
					((Behaviour)copy).enabled = behaviour.enabled;
				clone.components.Add(copy);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Clone(clone.transform);
			return clone;
		}
	}
}
