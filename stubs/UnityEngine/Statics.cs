// Stand-in for Unity's static services (Time, Application, Input, Screen, Random, Debug,
// PlayerPrefs) and the coroutine yields. PlayerPrefs are written through to a file under
// Application.persistentDataPath, so they last between runs as on a phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Input and time read the host's frame state; PlayerPrefs keep one int or string per key, in
	/// memory and in a JSON file.
	/// </summary>
	public static class Time
	{
		/// <summary>The fixed frame step, scaled by timeScale (0 freezes waits and tweens).</summary>
		public static float deltaTime => Host.FrameTime * timeScale;
		public static float timeScale { get; set; } = 1f;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string persistentDataPath { get; internal set; } = "PlayerData";
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.pendingLevel = index; }

		public static void OpenURL(string url) { Host.Out.WriteLine("[url] " + url); }

		/// <summary>Writes a blank PNG of the screen's size under persistentDataPath.</summary>
		public static void CaptureScreenshot(string filename)
		{
			Directory.CreateDirectory(persistentDataPath);
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false).EncodeToPNG());
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition => Host.mouse;

		public static bool GetMouseButtonDown(int button) => button == 0 && Host.fingerWentDown;

		public static bool GetMouseButtonUp(int button) => button == 0 && Host.fingerWentUp;

		public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && Host.keyDown == key;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 480 by 800, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width => 480;
		public static int height => 800;
		public static bool showCursor { get; set; } = true;
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// Max is never returned here, while Unity's float Range can return it.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Out.WriteLine(message); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		static Dictionary<string, string> strings = new Dictionary<string, string>();

		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

		sealed class Stored
		{
			public Dictionary<string, int> ints { get; set; }
			public Dictionary<string, string> strings { get; set; }
		}

		internal static void Load()
		{
			Stored stored = File.Exists(FilePath) ? JsonSerializer.Deserialize<Stored>(File.ReadAllText(FilePath)) : new Stored();
			ints = stored.ints ?? new Dictionary<string, int>();
			strings = stored.strings ?? new Dictionary<string, string>();
		}

		static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(new Stored { ints = ints, strings = strings }));
		}

		public static bool HasKey(string key) => ints.ContainsKey(key) || strings.ContainsKey(key);

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

		public static string GetString(string key) => strings.TryGetValue(key, out string value) ? value : "";

		/// <summary>
		/// Each set writes the whole file at once; Unity writes on PlayerPrefs.Save or on quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			strings.Remove(key);
			ints[key] = value;
			Save();
		}

		public static void SetString(string key, string value)
		{
			ints.Remove(key);
			strings[key] = value;
			Save();
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame
	{
	}

	public sealed class Coroutine
	{
	}
}
