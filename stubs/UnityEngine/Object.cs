// Stand-in for the Unity engine's Object and GameObject: a scene object with its components, looked
// up by name. An object that the scene does not have yet is made blank on its first look-up.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>Takes effect at the end of the frame; the component then gets no more calls.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component component && component.alive)
				Engine.destroyed.Add(component);
		}
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		/// <summary>The scene's object of that name, made there and then, blank at the origin, if missing.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject found in Engine.objects)
				if (found.name == name)
					return found;
			GameObject blank = new GameObject(name);
			blank.AddComponent<tk2dSprite>();
			blank.AddComponent<tk2dSpriteAnimator>();
			blank.AddComponent<AudioSource>();
			blank.AddComponent<ParticleSystem>();
			return blank;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (components.Find(c => required.requiredComponent.IsInstanceOfType(c)) == null)
					AddComponent(required.requiredComponent);
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
				if (component is T match)
					found.Add(match);
			return found.ToArray();
		}

		/// <summary>Calls the method, private too, on every MonoBehaviour of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
				received |= Engine.Call(behaviour, methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}
}
