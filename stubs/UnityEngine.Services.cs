// Stand-in for the Unity engine's static services (namespaces UnityEngine and
// UnityEngine.SceneManagement) that this game calls. What would leave the game (a URL, quitting, a
// log line) is shown through Engine.Show; PlayerPrefs live in memory; Resources reads Unity's text
// prefabs from the Resources folder beside the game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime => 1f / Engine.FramesPerSecond;
	}

	public static class Input
	{
		internal static KeyCode? held;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) => held == key;

		public static bool GetKey(KeyCode key) => held == key;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		public static int Range(int minInclusive, int maxExclusive) => source.Next(minInclusive, maxExclusive);
	}

	public static class Application
	{
		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingScene = name;

		public static void Quit()
		{
			Engine.QuitRequested = true;
			Engine.Show("quit");
		}

		public static void OpenURL(string url) => Engine.Show("url " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Show("log " + message);

		public static void LogWarning(object message) => Engine.Show("warning " + message);

		public static void LogError(object message) => Engine.Show("error " + message);
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Resources
	{
		/// <summary>
		/// Reads Resources/path.prefab: the object's m_Name and m_TagString, and each component block
		/// with its m_Enabled and m_IsTrigger. Null where there is no such file.
		/// </summary>
		public static Object Load(string path)
		{
			if (!loaded.TryGetValue(path, out var prefab))
				loaded[path] = prefab = Read(path);
			return prefab;
		}

		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		static Object Read(string path)
		{
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
			if (!File.Exists(file))
				return null;
			var prefab = new GameObject(path, false);
			Component component = null;
			var previous = "";
			foreach (var line in File.ReadLines(file).Select(l => l.Trim()))
			{
				var value = line.Substring(line.IndexOf(':') + 1).Trim();
				if (line.StartsWith("---"))
					component = null;
				else if (previous.StartsWith("---") && line != "GameObject:" && line != "Transform:")
					component = prefab.AddComponent(typeof(Object).Assembly.GetType("UnityEngine." + line.TrimEnd(':'), true));
				else if (line.StartsWith("m_Name:"))
					prefab.name = value;
				else if (line.StartsWith("m_TagString:"))
					prefab.tag = value;
				else if (line.StartsWith("m_Enabled:") && component is Behaviour)
					((Behaviour)component).enabled = value == "1";
				else if (line.StartsWith("m_IsTrigger:") && component is Collider)
					((Collider)component).isTrigger = value == "1";
				previous = line;
			}
			return prefab;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		static Scene active;

		/// <summary>Where the host puts a loaded scene's scripts in place.</summary>
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() => active;

		internal static void Open(string name)
		{
			active = new Scene { name = name };
			sceneLoaded?.Invoke(active, LoadSceneMode.Single);
		}
	}
}
