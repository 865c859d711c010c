// Stand-in for the Unity engine's object model (namespace UnityEngine), for this game's scripts only:
// Object, GameObject, Component, Behaviour and MonoBehaviour with Unity's lifecycle (Awake, Start,
// Update, coroutines, SendMessage) and Destroy at the end of the frame. It is not Unity: engine
// scenes are not written, so Find makes a blank placeholder for a name that no active object has,
// and GetComponent adds a blank stand-in component that an object lacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object exists) => exists != null && !exists.destroyed;

		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var component = target as Component;
			(component != null ? component.gameObject : (GameObject)target).kept = true;
		}

		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object =>
			Engine.objects.Where(o => includeInactive || o.activeInHierarchy).SelectMany(o => new Object[] { o }.Concat(o.components)).OfType<T>().ToArray();

		/// <summary>
		/// Only a GameObject can be copied here, with shallow copies of its own components, no
		/// children and the rotation ignored, so fields in the copy still point at the original's
		/// objects; Unity copies the whole hierarchy and re-points references within it.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			foreach (var component in source.components.Where(c => !(c is Transform)))
				copy.Attach(component.Clone());
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (inScene)
				Engine.objects.Add(this);
		}

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>This object first, then every object under it.</summary>
		internal IEnumerable<GameObject> Family => new[] { this }.Concat(Engine.objects.Where(o => o != this && o.transform.IsChildOf(transform)));

		/// <summary>
		/// A name that no active object has gives a new empty object, added to the scene, in this
		/// stub, unlike Unity, which returns null.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy) ?? new GameObject(name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

		public void SetActive(bool value)
		{
			active = value;
			// Awake waits for an active object; deactivating stops the coroutines under it.
			foreach (var behaviour in Engine.behaviours.ToList())
				behaviour.Wake();
			Engine.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		/// <summary>
		/// A missing engine component is added and returned in this stub, and only a missing script
		/// type gives null; Unity returns null for any type the object lacks.
		/// </summary>
		public Component GetComponent(Type type) => Held(type) ?? (type.Assembly == typeof(Object).Assembly ? AddComponent(type) : null);

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		/// <summary>
		/// Where no active object in the family holds T, this stub falls back to GetComponent, so
		/// an engine type is added here; Unity returns null.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component =>
			(T)(Family.Where(o => o.activeInHierarchy).Select(o => o.Held(typeof(T))).FirstOrDefault(c => c != null) ?? GetComponent(typeof(T)));

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (Held(required.type) == null)
					AddComponent(required.type);
			return Attach((Component)Activator.CreateInstance(type));
		}

		internal Component Held(Type type) => components.Find(type.IsInstanceOfType);

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			var behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				Engine.behaviours.Add(behaviour);
				behaviour.Wake();
			}
			return component;
		}

		/// <summary>Calls the method on each script of this object, with the value where it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Receive(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		internal Component Clone() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		const BindingFlags AnyMethod = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			if (coroutine.Next())
				Engine.coroutines.Add(coroutine);
			return coroutine;
		}

		internal void Wake()
		{
			if (awoken || destroyed || !gameObject.activeInHierarchy)
				return;
			awoken = true;
			Receive("Awake", null);
		}

		/// <summary>Runs the named method if this script has one; one returning IEnumerator runs as a coroutine.</summary>
		internal void Receive(string methodName, object value)
		{
			var method = GetType().GetMethod(methodName, AnyMethod);
			if (method == null)
				return;
			object result;
			try
			{
				result = method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Engine.Fault(e.InnerException);
				return;
			}
			var routine = result as IEnumerator;
			if (routine != null)
				StartCoroutine(routine);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int wakeFrame;

		/// <summary>Runs to the next yield and sets when to resume; false once it has ended.</summary>
		internal bool Next()
		{
			try
			{
				if (!routine.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Engine.Fault(e);
				return false;
			}
			var wait = routine.Current as WaitForSeconds;
			wakeFrame = Engine.frame + (wait == null ? 1 : Math.Max(1, (int)Math.Ceiling(wait.seconds * Engine.FramesPerSecond - 0.001)));
			return true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}
}
