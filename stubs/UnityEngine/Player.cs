// A stand-in for the Unity engine (UnityEngine.dll), which these machines lack: what the player host sets
// (screen, time, input, platform) and what it is asked for (random numbers, a scene to load).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
	}

	public static class Time
	{
		public static float deltaTime { get; set; }
	}

	public enum KeyCode
	{
		Mouse0 = 323
	}

	public static class Input
	{
		// The keys and mouse buttons that the host holds down.
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		// Origin at the bottom left, as in Unity.
		public static Vector3 mousePosition { get; set; }

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		// As in Unity, max is left out.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

		// The game's Assets folder, shipped beside the program.
		public static string dataPath { get; } = Path.Combine(AppContext.BaseDirectory, "Assets");

		public static string persistentDataPath { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity3d");

		// Set by LoadLevel; the host builds the scene anew after the frame and clears it.
		public static bool isLoadingLevel { get; set; }

		public static void LoadLevel(string name)
		{
			isLoadingLevel = true;
		}
	}
}
