// Stand-in for the Unity engine's static services: Application, Debug, Random, Screen, Cursor and
// Input. What the game logs, level loads and opened addresses are written to the console.
using System;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>At the end of the frame the whole scene goes and the level is loaded.</summary>
		public static void LoadLevel(int index)
		{
			Console.WriteLine("LoadLevel " + index);
			Engine.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}
}
