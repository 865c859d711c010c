// The start: a short host that plays the host's part for the stand-in engine in stubs/. It loads
// "MainMenue", puts each scene's scripts in place as the code implies, and reads commands from
// standard input, one a line (see README); a name with spaces goes in double quotes.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main()
	{
		SceneManager.sceneLoaded += Scenes.Loaded;
		Engine.Load("MainMenue");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			var words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
			try
			{
				if (words.Length > 0)
					Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine("cannot: " + e.Message);
			}
		}
	}

	static void Run(string[] words)
	{
		string Word(int i) => i < words.Length ? words[i] : null;
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		switch (words[0])
		{
			case "load":
				Engine.Load(Word(1));
				return;
			case "add":
				Scenes.Add(Word(1), typeof(MainMenu).Assembly.GetType(Word(2), true));
				return;
			case "tag":
				GameObject.Find(Word(1)).tag = Word(2);
				return;
			case "wait":
				Engine.Run(Number(1));
				return;
			case "show":
				Show(UnityEngine.Object.FindObjectsOfType<GameObject>(true).FirstOrDefault(o => o.name == Word(1)) ?? GameObject.Find(Word(1)));
				return;
			case "state":
				foreach (var field in typeof(GameManager).GetFields())
				{
					var value = field.GetValue(GameManager.Instance);
					var items = value as Array;
					Console.WriteLine(field.Name + " = " + (items != null ? "[" + string.Join(", ", items.Cast<object>()) + "]" : value));
				}
				Console.WriteLine("LoadingScene.SceneNumber = " + LoadingScene.SceneNumber);
				return;
			case "tap":
				Engine.Tap(GameObject.Find(Word(1)), Word(2), words.Length > 3 ? int.Parse(Word(3)) : 0);
				break;
			case "press":
				Engine.Press(GameObject.Find(Word(1)));
				break;
			case "move":
				Engine.MovePointer(Number(1), Number(2));
				break;
			case "release":
				Engine.Release();
				break;
			case "touch":
			case "leave":
				Engine.Touch(GameObject.Find(Word(1)), GameObject.Find(Word(2)), words[0] == "touch");
				break;
			case "key":
				Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), Word(1), true));
				break;
			default:
				Console.WriteLine("commands: load, add, tag, tap, press, move, release, touch, leave, key escape, wait, show, state");
				return;
		}
		// Input reaches the game within a frame.
		Engine.Step();
	}

	/// <summary>The object's name, active, position, scale, angles, and each component with what it holds.</summary>
	static void Show(GameObject target)
	{
		var at = target.transform;
		Console.WriteLine(target.name + ": active " + target.activeSelf + ", tag " + target.tag + ", position " + at.position
			+ ", scale " + at.localScale + ", angles " + at.localEulerAngles);
		foreach (var component in target.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			var type = component.GetType();
			var held = type.Assembly == typeof(Component).Assembly
				? type.GetFields().Select(f => f.Name + " " + f.GetValue(component)).Concat(type.GetProperties()
					.Where(p => p.DeclaringType.IsSubclassOf(typeof(Component))).Select(p => p.Name + " " + p.GetValue(component)))
				: new[] { "enabled " + ((Behaviour)component).enabled };
			Console.WriteLine("  " + type.Name + ": " + string.Join(", ", held));
		}
	}
}

/// <summary>Puts each scene's scripts in place, as the game's code implies, since scenes are not written.</summary>
public static class Scenes
{
	public static void Loaded(Scene scene, LoadSceneMode mode)
	{
		Console.WriteLine("scene " + scene.name);
		var number = scene.name.StartsWith("scene ") ? int.Parse(scene.name.Substring(6)) : 0;
		if (scene.name == "MainMenue")
		{
			Add("GameObject", typeof(MainMenu));
			Add("GameObject", typeof(ExitPopUp));
		}
		else if (scene.name == "LoadingScene")
			Add("GameObject", typeof(LoadingScene));
		else if (number >= 1 && number <= 8)
			Add("GameObject", typeof(MainMenu).Assembly.GetType("scene" + number));
		else if (number >= 9 && number <= 11)
		{
			foreach (var name in new[] { "GameObject", "spanch", "eyelush" })
				Add(name, typeof(makeupScene));
			foreach (var name in new[] { "spanch", "lipstick", "eyelush" })
				Add(name, typeof(Drag));
			Add("lipstick", typeof(lipsticCollider));
			// The lip: pieces tagged "lip" fill it, from start_point above-left to end_point.
			var mask = (Mask_Script)Add("lipstick", typeof(Mask_Script));
			mask.Tag_String = "lip";
			mask.start_point.transform.position = new Vector3(-0.3f, 0.1f, 0f);
			mask.end_point.transform.position = new Vector3(0.3f, -0.1f, 0f);
		}
		else if (number == 12)
			Add("GameObject", typeof(lastScene));
		if (number == 2)
			Add("collider_tyres", typeof(colliderTyres));
		if (number == 8)
			Add("handBag", typeof(collider_script));
	}

	/// <summary>Puts a script on an object; each null public field gets a blank placeholder, an array ten.</summary>
	public static Component Add(string objectName, Type script)
	{
		var component = GameObject.Find(objectName).AddComponent(script);
		foreach (var field in script.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(component) == null))
		{
			if (!field.FieldType.IsArray)
			{
				field.SetValue(component, Blank(field.FieldType, field.Name));
				continue;
			}
			var element = field.FieldType.GetElementType();
			var items = Array.CreateInstance(element, 10);
			for (var i = 0; i < items.Length; i++)
				items.SetValue(Blank(element, field.Name + "[" + i + "]"), i);
			field.SetValue(component, items);
		}
		return component;
	}

	/// <summary>An object of that name in the scene, so scripts that name it share it; a new asset; or the name.</summary>
	static object Blank(Type type, string name)
	{
		if (type == typeof(string))
			return name;
		if (type == typeof(GameObject))
			return GameObject.Find(name);
		if (type.IsSubclassOf(typeof(Component)))
			return GameObject.Find(name).GetComponent(type);
		var asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}
}
