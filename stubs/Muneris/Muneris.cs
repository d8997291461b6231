// Stand-in for the Muneris SDK (ads, store, Facebook, events): its core. It keeps the registered
// callbacks and hands every answer of the SDK to each one that implements the matching interface.
using System;
using System.Collections.Generic;

namespace Muneris
{
	public interface IMunerisCallback
	{
	}

	[AttributeUsage(AttributeTargets.Interface)]
	public sealed class MunerisInterfaceAttribute : Attribute
	{
		public string AndroidProxyClass { get; set; }
		public string IosProxyClass { get; set; }
		public string UnityHandlerClass { get; set; }
	}

	public class Muneris
	{
		static readonly List<IMunerisCallback> callbacks = new List<IMunerisCallback>();

		public static void AddCallback(IMunerisCallback callback, string[] tags)
		{
			if (!callbacks.Contains(callback))
				callbacks.Add(callback);
		}

		public static void RemoveCallback(IMunerisCallback callback, string[] tags)
		{
			callbacks.Remove(callback);
		}

		internal static void Answer<T>(Action<T> answer)
		{
			foreach (IMunerisCallback callback in callbacks.ToArray())
				if (callback is T matching)
					answer(matching);
		}
	}
}
