// Stand-in for the Unity engine: Time, Debug, PlayerPrefs, Application, Screen, Input and ContextMenu.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>The scaled seconds of the last frame.</summary>
		public static float deltaTime { get; internal set; }

		/// <summary>The scaled game time since the start.</summary>
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ContextMenuAttribute : Attribute
	{
		public ContextMenuAttribute(string itemName) { }
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }

		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }

		public static void SetInt(string key, int value) { prefs[key] = value; }

		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

		public static void SetString(string key, string value) { prefs[key] = value; }

		public static void DeleteAll() { prefs.Clear(); }
	}

	public enum SystemLanguage
	{
		Chinese,
		Danish,
		Dutch,
		English,
		French,
		German,
		Italian,
		Japanese,
		Korean,
		Norwegian,
		Portuguese,
		Spanish,
		Swedish,
		Unknown,
	}

	public static class Application
	{
		public static readonly bool isEditor = false;

		public static string loadedLevelName { get; internal set; }

		/// <summary>Stand-in only: the last URL opened.</summary>
		public static string openedURL;

		/// <summary>The language of the current UI culture.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				while (culture.Parent.Name != "")
					culture = culture.Parent;
				return Enum.TryParse(culture.EnglishName, out SystemLanguage language) ? language : SystemLanguage.Unknown;
			}
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
			openedURL = url;
		}

		/// <summary>At the end of the frame every object not kept by DontDestroyOnLoad is destroyed; scenes are not written, so nothing takes their place.</summary>
		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel " + name);
			loadedLevelName = name;
			Host.levelToLoad = name;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation { isDone = true };
		}
	}

	/// <summary>The device's screen in pixels, settable as a device sets it.</summary>
	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
	}

	public static class Input
	{
		internal static bool pressed, released, down, up;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }

		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}
}
