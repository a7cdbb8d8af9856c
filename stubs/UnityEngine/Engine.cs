// Stand-in for the Unity engine's player loop: fixed frames in which Start runs before a component's
// first Update, then the player's input, Update, Invoke and coroutines, then the deferred Destroy
// and level load. The console host in example/ builds the scenes and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		const double Epsilon = 1e-6;

		internal sealed class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> destroyed = new List<Component>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static int? pendingLevel;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Game time in seconds at the current frame.</summary>
		public static double time { get; private set; }
		/// <summary>Builds a level after a level load; false when that level is not in this code.</summary>
		public static Func<int, bool> LevelLoader;
		/// <summary>Set once a level load asked for a level that is not in this code.</summary>
		public static bool Stopped { get; private set; }

		public static void NewScene()
		{
			foreach (GameObject gone in objects)
				foreach (Component component in gone.components)
					component.alive = false;
			objects.Clear();
			destroyed.Clear();
			timers.Clear();
			pendingLevel = null;
			Stopped = false;
		}

		/// <summary>Runs one frame; input, if any, is the player's, delivered after Start and before Update.</summary>
		public static void Frame(Action input = null)
		{
			if (Stopped)
				return;
			time += FrameTime;
			for (List<MonoBehaviour> fresh = Behaviours(false); fresh.Count > 0; fresh = Behaviours(false))
				foreach (MonoBehaviour behaviour in fresh)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			input?.Invoke();
			foreach (MonoBehaviour behaviour in Behaviours(true))
				if (behaviour.alive)
					Call(behaviour, "Update");
			foreach (Timer timer in timers.ToArray())
			{
				if (!timers.Contains(timer) || timer.due > time + Epsilon)
					continue;
				timers.Remove(timer);
				if (!timer.owner.alive)
					continue;
				if (timer.routine == null)
					Call(timer.owner, timer.method);
				else
					Resume(timer);
			}
			EndFrame();
		}

		/// <summary>Input: puts the mouse on a world point and sends the event to the object, if it has a BoxCollider.</summary>
		public static void Mouse(GameObject target, Vector3 world, string message)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(world);
			if (target.GetComponent<BoxCollider>() != null)
				foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
					Call(behaviour, message);
		}

		static List<MonoBehaviour> Behaviours(bool started)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject each in objects.ToArray())
				foreach (MonoBehaviour behaviour in each.GetComponents<MonoBehaviour>())
					if (behaviour.started == started && behaviour.enabled)
						found.Add(behaviour);
			return found;
		}

		static void EndFrame()
		{
			foreach (Component component in destroyed)
			{
				component.alive = false;
				component.gameObject.components.Remove(component);
			}
			destroyed.Clear();
			if (pendingLevel is int level)
			{
				NewScene();
				if (LevelLoader == null || !LevelLoader(level))
					Stopped = true;
			}
		}

		/// <summary>Runs a coroutine to its next yield and schedules the rest after its wait.</summary>
		internal static void Resume(Timer timer)
		{
			bool more;
			try
			{
				more = timer.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				return;
			}
			if (!more)
				return;
			timer.due = time + (timer.routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
			timers.Add(timer);
		}

		/// <summary>Calls a method by name, private too; false when the behaviour has none.</summary>
		internal static bool Call(MonoBehaviour behaviour, string name, object argument = null)
		{
			(Type, string) key = (behaviour.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		static void Report(Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
	}
}
