// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour with coroutines.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, enableSent, started;

		public bool enabled
		{
			get { return isEnabled; }
			// In this stub, setting enabled to true sends no OnEnable. Unity, by contrast, calls
			// OnEnable at once when a behaviour on an active object is enabled.
			set
			{
				isEnabled = value;
				if (!value && enableSent)
				{
					enableSent = false;
					Host.Call(this, "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartCoroutine(this, routine, null);
		}

		/// <summary>Starts the coroutine method of that name that takes the value (or no argument).</summary>
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			return Host.StartCoroutine(this, (IEnumerator)Host.Call(this, methodName, value), methodName);
		}

		/// <summary>Stops every coroutine started under that name on this behaviour.</summary>
		public void StopCoroutine(string methodName)
		{
			Host.StopCoroutines(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal object wait;
		internal float resumeAt;
		internal int frame;

		internal bool Ready()
		{
			if (wait is WaitForSeconds)
				return Time.time >= resumeAt;
			if (wait is AsyncOperation operation)
				return operation.isDone;
			return true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}
}
