// Stand-in for the Unity engine's components (namespaces UnityEngine and UnityEngine.UI) that this
// game calls: each holds the state the scripts set and read, and renders, plays or simulates
// nothing. Animator.state is the stand-in's own record of the state last played.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A child moves with its parent; angles are kept as set, without rotation maths.</summary>
	public class Transform : Component
	{
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		/// <summary>Setting the parent keeps the world position, as Unity does.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var kept = position;
				parentTransform = value;
				position = kept;
			}
		}

		public bool IsChildOf(Transform other) => this == other || (parent != null && parent.IsChildOf(other));

		public void Rotate(Vector3 eulers) => localEulerAngles += eulers;
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public int sortingOrder { get; set; }
	}

	public class SpriteMask : Behaviour
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip, float volumeScale) => isPlaying = true;
	}

	public class Animator : Behaviour
	{
		public string state { get; private set; }

		public void Rebind() => state = null;

		public void Play(string stateName) => state = stateName;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class Collider : Behaviour
	{
		public bool isTrigger { get; set; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	/// <summary>Orthographic, size 5, over a 960x640 screen.</summary>
	public class Camera : Behaviour
	{
		public float aspect { get; set; } = 1.5f;

		public static Camera main
		{
			get
			{
				var cameras = GameObject.FindGameObjectsWithTag("MainCamera");
				return (cameras.Length > 0 ? cameras[0] : new GameObject("Main Camera") { tag = "MainCamera" }).GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			const float size = 5f;
			var at = transform.position;
			return new Vector3(at.x + (point.x / 480f - 1f) * size * aspect, at.y + (point.y / 320f - 1f) * size, at.z + point.z);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Button : Behaviour
	{
	}
}
