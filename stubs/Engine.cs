// The host's part of the stand-in engine, a class that Unity lacks: it steps frames (a fixed 1/30 s),
// passes the back key, the pointer, taps and trigger contacts to the scripts, loads scenes, resets
// everything for a test, and shows what would leave the scene (URLs, quitting, banners, ads, log
// lines) by printing it and keeping it in Shown.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		public const int FramesPerSecond = 30;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static int frame;
		internal static string pendingScene;
		static KeyCode? pendingKey;
		static GameObject pressed;

		/// <summary>What the stand-ins showed outside the scene, in order.</summary>
		public static readonly List<string> Shown = new List<string>();

		public static bool QuitRequested { get; internal set; }

		public static void Show(string what)
		{
			Shown.Add(what);
			Console.WriteLine(what);
		}

		/// <summary>As Unity does, a script's exception is logged and the frame goes on.</summary>
		internal static void Fault(Exception e) => Show("exception " + e.GetType().Name + ": " + e.Message);

		/// <summary>One frame: Start where due, Update, coroutines, then destroys and a scene load.</summary>
		public static void Step()
		{
			frame++;
			Input.held = pendingKey;
			pendingKey = null;
			foreach (var behaviour in behaviours.ToList())
				if (!behaviour.started && Runs(behaviour))
				{
					behaviour.started = true;
					behaviour.Receive("Start", null);
				}
			foreach (var behaviour in behaviours.ToList())
				if (behaviour.started && Runs(behaviour))
					behaviour.Receive("Update", null);
			foreach (var coroutine in coroutines.ToList())
				if (coroutines.Contains(coroutine) && frame >= coroutine.wakeFrame && !coroutine.Next())
					coroutines.Remove(coroutine);
			Input.held = null;
			foreach (var obj in destroyQueue.ToList())
				Remove(obj);
			destroyQueue.Clear();
			if (pendingScene != null)
				Load(pendingScene);
		}

		public static void Run(float seconds)
		{
			for (var i = 0; i < Math.Round(seconds * FramesPerSecond); i++)
				Step();
		}

		static bool Runs(MonoBehaviour behaviour) => behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy;

		/// <summary>Every object not kept by DontDestroyOnLoad goes, then the scene's scripts are put in place.</summary>
		public static void Load(string scene)
		{
			pendingScene = null;
			foreach (var obj in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
				Remove(obj);
			SceneManager.Open(scene);
		}

		static void Remove(Object obj)
		{
			if (obj.destroyed || obj is Transform)
				return;
			var component = obj as Component;
			if (component != null)
			{
				component.gameObject.components.Remove(component);
				Drop(component);
				return;
			}
			foreach (var member in ((GameObject)obj).Family.ToList())
			{
				objects.Remove(member);
				member.destroyed = true;
				member.components.ForEach(Drop);
			}
		}

		static void Drop(Component component)
		{
			component.destroyed = true;
			behaviours.Remove(component as MonoBehaviour);
			coroutines.RemoveAll(c => c.owner == component);
		}

		/// <summary>The key is down and held for the next frame.</summary>
		public static void PressKey(KeyCode key) => pendingKey = key;

		public static void Press(GameObject target)
		{
			pressed = target;
			target.SendMessage("OnMouseDown");
		}

		/// <summary>Moves the pointer to a screen point, dragging the pressed object.</summary>
		public static void MovePointer(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0f);
			if (pressed)
				pressed.SendMessage("OnMouseDrag");
		}

		public static void Release()
		{
			if (pressed)
				pressed.SendMessage("OnMouseUp");
			pressed = null;
		}

		/// <summary>
		/// A finger taps the object; with a message, where the object's buttons are on, its tk2dButton
		/// sends the message with its item number to the scene's script, on "GameObject".
		/// </summary>
		public static void Tap(GameObject target, string message = null, int itemNumber = 0)
		{
			Press(target);
			Release();
			if (message == null)
				return;
			var button = target.GetComponent<tk2dButton>();
			var uiButton = target.Held(typeof(UI.Button)) as UI.Button;
			if (!button.enabled || (uiButton != null && !uiButton.enabled))
				return;
			button.itemNumber = itemNumber;
			GameObject.Find("GameObject").SendMessage(message, itemNumber);
		}

		/// <summary>The other object enters or leaves the target's trigger, where both colliders are on.</summary>
		public static void Touch(GameObject target, GameObject other, bool enter)
		{
			var collider = other.GetComponent<BoxCollider>();
			if (target.GetComponent<BoxCollider>().enabled && collider.enabled)
				target.SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", collider);
		}

		public static void Reset()
		{
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			Shown.Clear();
			PlayerPrefs.ints.Clear();
			frame = 0;
			pendingScene = null;
			pendingKey = null;
			pressed = null;
			QuitRequested = false;
			Input.mousePosition = Vector3.zero;
			Cursor.visible = true;
			Advertisement.ready = false;
		}
	}
}
