// Stand-in for the Muneris SDK's app events: each reported event is logged and kept.
using System.Collections.Generic;
using UnityEngine;

namespace Muneris.AppEvent
{
	public class AppEvent
	{
		public static readonly List<string> reported = new List<string>();

		public static void Report(string eventName)
		{
			Debug.Log("App event " + eventName);
			reported.Add(eventName);
		}
	}
}
