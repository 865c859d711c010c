using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine and game state, with the start's scene set-up.</summary>
public abstract class GameTest
{
	static readonly List<string> visited = new List<string>();

	static GameTest()
	{
		SceneManager.sceneLoaded += Scenes.Loaded;
		SceneManager.sceneLoaded += (scene, mode) => visited.Add(scene.name);
	}

	protected GameTest()
	{
		Engine.Reset();
		visited.Clear();
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		LoadingScene.SceneNumber = 0;
		makeupScene.instance = null;
		makeupScene.lipo = null;
	}

	protected static GameManager Game => GameManager.Instance;

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();

	protected static T Add<T>(string name) where T : Component => (T)Scenes.Add(name, typeof(T));

	protected static void Run(float seconds) => Engine.Run(seconds);

	protected static void Tap(string name, string message = null, int itemNumber = 0) => Engine.Tap(Find(name), message, itemNumber);

	protected static void Touch(string name, GameObject other) => Engine.Touch(Find(name), other, true);

	protected static void Key()
	{
		Engine.PressKey(KeyCode.Escape);
		Engine.Step();
	}

	/// <summary>A scene's scripts are in place and its objects are named; they start on the next frame.</summary>
	protected static T Load<T>(string scene) where T : Component
	{
		Engine.Load(scene);
		return Get<T>("GameObject");
	}

	/// <summary>Keeps an object through scene loads, so that only a script's own Destroy removes it.</summary>
	protected static GameObject Keep(GameObject obj)
	{
		Object.DontDestroyOnLoad(obj);
		return obj;
	}

	protected static void Near(float expected, float actual) => Assert.Equal(expected, actual, 3);

	protected static void Shown(string what) => Assert.Contains(what, Engine.Shown);

	/// <summary>SceneNumber is n, "LoadingScene" loaded, and it opened "scene n".</summary>
	protected static void Leads(int n)
	{
		Assert.Equal(n, LoadingScene.SceneNumber);
		Assert.Equal(new[] { "LoadingScene", "scene " + n }, visited.Skip(visited.Count - 2));
		Assert.Equal("scene " + n, SceneManager.GetActiveScene().name);
	}
}
