// Stand-in for UnityEngine's static services: Application (scene loading, URLs, platform), Time,
// Input (set by the host each frame), PlayerPrefs (kept in memory) and Debug (printed lines).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor,
		Android,
	}

	public static class Application
	{
		public static RuntimePlatform platform;
		/// <summary>Host side: the last URL opened.</summary>
		public static string lastURL;

		public static int loadedLevel { get; internal set; }

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			if (!Engine.Request (index))
				Debug.LogError ("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
		}

		public static void LoadLevel (string name)
		{
			int index = Engine.SceneIndex (name);
			if (index < 0)
				Debug.LogError ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				LoadLevel (index);
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
			lastURL = url;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Escape = 27,
	}

	public static class Input
	{
		/// <summary>Host side: where the pointer is, whether the left button is held, which keys are held.</summary>
		public static Vector3 mousePosition;
		public static bool mouseButton;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static bool lastMouseButton;
		static HashSet<KeyCode> lastKeys = new HashSet<KeyCode> ();

		public static bool GetMouseButton (int button)
		{
			return button == 0 && mouseButton;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return GetMouseButton (button) && !lastMouseButton;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key) && !lastKeys.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return !keys.Contains (key) && lastKeys.Contains (key);
		}

		internal static void EndFrame ()
		{
			lastMouseButton = mouseButton;
			lastKeys = new HashSet<KeyCode> (keys);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}
}
