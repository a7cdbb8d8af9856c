// Stand-in for the Unity engine's components: Transform, MonoBehaviour, Camera, BoxCollider,
// AudioSource and ParticleSystem.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal bool alive = true;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.time + time });
		}

		/// <summary>Runs the routine to its first yield at once; the engine resumes it later.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Timer { owner = this, routine = routine });
		}

		public void StopAllCoroutines()
		{
			Engine.timers.RemoveAll(t => t.owner == this && t.routine != null);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>World position is the parent's world position plus the local one.</summary>
	public sealed class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		Vector3 angles;
		/// <summary>Degrees, read back from 0 up to 360 as the engine's are, so a turn to -1080 from any angle spins.</summary>
		public Vector3 eulerAngles
		{
			get { return new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z)); }
			set { angles = value; }
		}
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		static float Wrap(float degrees)
		{
			return (degrees % 360f + 360f) % 360f;
		}
	}

	/// <summary>Orthographic: a screen point maps to the world through the camera's position at a fixed scale.</summary>
	public sealed class Camera : Behaviour
	{
		const float PixelsPerUnit = 100f, Width = 1024f, Height = 768f;

		public static Camera main => GameObject.Find("tk2dCamera").GetComponent<Camera>();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - Width / 2) / PixelsPerUnit, eye.y + (position.y - Height / 2) / PixelsPerUnit);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(Width / 2 + (position.x - eye.x) * PixelsPerUnit, Height / 2 + (position.y - eye.y) * PixelsPerUnit);
		}
	}

	/// <summary>Mouse events reach only an object that has one.</summary>
	public sealed class BoxCollider : Component { }

	public sealed class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type requiredComponent;

		public RequireComponent(Type requiredComponent)
		{
			this.requiredComponent = requiredComponent;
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
}
