/*
 * Runs the game for tests and captures what it prints. Each launch gets a fresh StringWriter, so
 * Lines, Count and Printed only see output since the last Launch, while the data folder carries
 * saves from one launch to the next. The static helpers read the live scene by object name. Device
 * points file descriptor 1 at a temporary file to capture native prints, and sets or clears the
 * OFFLINE environment variable. Test parallelization is off because the scene, the cleared static
 * fields and descriptor 1 are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game installed on a phone for one test. Each launch starts the game afresh, as a new
/// process would (the game's singletons cleared), on the same PlayerPrefs, builds scene 0 through
/// the Player and collects what the game and the stand-ins print.
/// </summary>
sealed class Phone
{
	/// <summary>
	/// One unique folder per Phone; every Player built on it gets the same path, so saved data
	/// outlives a relaunch.
	/// </summary>
	readonly string data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
	StringWriter output;
	Player player;

	public Phone()
	{
		Launch();
	}

	public string DataPath => data;

	public Phone Launch()
	{
		// Every type in the game assembly is scanned; those without a static non-public field
		// named instance yield null and are skipped by the ?. call.
		foreach (Type type in typeof(GameManager).Assembly.GetTypes())
			type.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, null);
		// Replacing the writer drops earlier output, which is why a check on a launch's prints
		// must come before the next Launch.
		output = new StringWriter();
		player = new Player(output, data);
		player.Launch();
		return this;
	}

	public Phone Run(params string[] commands)
	{
		foreach (string command in commands) player.Execute(command);
		return this;
	}

	/// <summary>
	/// Splitting on \n and trimming \r handles both line endings; output that ends in a newline
	/// leaves an empty last element.
	/// </summary>
	public string[] Lines => output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();

	public int Count(string line) => Lines.Count(l => l == line);

	public bool Printed(string line) => Lines.Contains(line);

	public void Forget() { output.GetStringBuilder().Clear(); }

	public static int Level => Application.loadedLevel;

	public static GameObject Find(string name) => GameObject.Find(name);

	public static bool Shown(string name) => Find(name).renderer.enabled;

	public static float Alpha(string name) => Find(name).GetComponent<tk2dSprite>().color.a;

	public static string Sprite(string name) => Find(name).GetComponent<tk2dSprite>().spriteName;

	/// <summary>
	/// tk2dButton is read first, and tk2dUIItem is used only when the object has no button.
	/// </summary>
	public static bool Works(string name) => Find(name).GetComponent<tk2dButton>()?.enabled ?? Find(name).GetComponent<tk2dUIItem>().enabled;

	public static Vector3 At(string name) => Find(name).transform.position;

	/// <summary>
	/// Passes when actual lies within 0.01 on either side of expected.
	/// </summary>
	public static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);
}

/// <summary>What the phone library (lib__Internal.so) prints, and its connection switch.</summary>
static class Device
{
	[DllImport("libc.so.6")]
	static extern int dup(int fd);

	[DllImport("libc.so.6")]
	static extern int dup2(int fd, int to);

	[DllImport("libc.so.6")]
	static extern int close(int fd);

	[DllImport("libc.so.6")]
	static extern int setenv(string name, string value, int overwrite);

	[DllImport("libc.so.6")]
	static extern int unsetenv(string name);

	public static string Output(Action action)
	{
		string file = Path.GetTempFileName();
		using (FileStream stream = File.OpenWrite(file))
		{
			// The original descriptor 1 is copied first so it can be restored; dup2 then sends
			// native writes to the file.
			int saved = dup(1);
			dup2((int)stream.SafeFileHandle.DangerousGetHandle(), 1);
			try
			{
				action();
			}
			finally
			{
				// The restore runs in finally, so stdout comes back even if the action throws, and
				// the spare copy is then closed.
				dup2(saved, 1);
				close(saved);
			}
		}
		// The file is read only after the using block has closed the stream.
		string printed = File.ReadAllText(file);
		File.Delete(file);
		return printed;
	}

	public static void Offline(bool offline)
	{
		// An overwrite of 1 replaces any existing value.
		if (offline) setenv("OFFLINE", "1", 1);
		else unsetenv("OFFLINE");
	}
}
