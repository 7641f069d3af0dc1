using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Does the Unity player's part for the game: builds the scene a build index asks for from its
/// scene file (Scenes/), and plays the commands new, add, load, tap, drag, release, key, wait and
/// show, one a line, through the frame loop of the Unity stand-in.
/// </summary>
public sealed class Player
{
	/// <summary>The scene file of each build index; one map scene serves 2, 4 and 6.</summary>
	static readonly string[] sceneFiles = { "menu", "exam", "map", "care", "map", "treatment", "map", "dressing", "spinwheel", "store", "final" };

	const int DragFrames = 10;

	static readonly Assembly[] scriptAssemblies = { typeof(MainMenu).Assembly, typeof(GameObject).Assembly };

	readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();

	public Player(TextWriter output, string dataPath)
	{
		Host.Reset(dataPath);
		Host.Out = output;
		Host.SceneBuilder = Build;
	}

	/// <summary>Builds build index 0, as the phone does when the game starts.</summary>
	public void Launch() { Host.LoadLevel(0); }

	public void Execute(string line)
	{
		List<string> words = Split(line);
		if (words.Count == 0) return;
		try
		{
			Run(words);
		}
		catch (Exception e)
		{
			Host.Out.WriteLine($"[error] {line}: {e.Message}");
		}
	}

	void Run(List<string> words)
	{
		string[] args = words.Skip(1).ToArray();
		switch (words[0])
		{
			case "new":
				New(args);
				break;
			case "add":
				Add(args);
				break;
			case "load":
				Application.LoadLevel(Int(args, 0));
				Host.Frame();
				break;
			case "tap":
				GameObject tapped = Active(Arg(args, 0));
				Release();
				Host.Press(tapped);
				Host.Frame();
				Host.Lift();
				Host.Frame();
				break;
			case "drag":
				Drag(Active(Arg(args, 0)), new Vector3(Number(args, 1), Number(args, 2), 0f));
				break;
			case "release":
				Release();
				break;
			case "key":
				Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), Arg(args, 0)));
				Host.Frame();
				break;
			case "wait":
				int frames = (int)Math.Round(Number(args, 0) / Host.FrameTime);
				for (int i = 0; i < frames; i++) Host.Frame();
				break;
			case "show":
				Host.Out.WriteLine(Show(Any(Arg(args, 0))));
				break;
			default:
				throw new InvalidOperationException("unknown command");
		}
	}

	/// <summary>Touches the object, unless the finger is already on it, and moves the finger to a world point.</summary>
	void Drag(GameObject target, Vector3 world)
	{
		if (Host.Pressed != target)
		{
			Release();
			Host.Press(target);
			Host.Frame();
		}
		Vector3 from = Input.mousePosition;
		Vector3 to = Camera.main.WorldToScreenPoint(world);
		for (int i = 1; i <= DragFrames; i++)
		{
			Host.MoveFinger(Vector3.Lerp(from, to, i / (float)DragFrames));
			Host.Frame();
		}
	}

	void Release()
	{
		if (Host.Pressed == null) return;
		Host.Lift();
		Host.Frame();
	}

	void Build(int level)
	{
		built.Clear();
		string file = level >= 0 && level < sceneFiles.Length ? Path.Combine(AppContext.BaseDirectory, "Scenes", sceneFiles[level] + ".txt") : null;
		if (file == null || !File.Exists(file))
		{
			Host.Out.WriteLine("[error] no scene for build index " + level);
			return;
		}
		foreach (string line in File.ReadLines(file)) Execute(line);
	}

	/// <summary>new NAME [X Y [W H]] [in PARENT]: an object at world X Y; W H give it a BoxCollider.</summary>
	void New(string[] args)
	{
		int inAt = Array.IndexOf(args, "in", 1);
		string[] place = inAt < 0 ? args : args.Take(inAt).ToArray();
		var go = new GameObject(Arg(place, 0));
		if (place.Length >= 3) go.transform.position = new Vector3(Number(place, 1), Number(place, 2), 0f);
		if (place.Length >= 5) go.AddComponent<BoxCollider>().size = new Vector3(Number(place, 3), Number(place, 4), 0f);
		if (inAt >= 0) go.transform.parent = Named(Arg(args, inAt + 1)).transform;
		built[go.name] = go;
	}

	/// <summary>add NAME TYPE [FIELD=VALUE ...]: the fields are set before Awake, as the inspector sets them.</summary>
	void Add(string[] args)
	{
		GameObject go = Named(Arg(args, 0));
		string typeName = Arg(args, 1);
		Type type = scriptAssemblies.SelectMany(a => a.GetTypes())
			.FirstOrDefault(t => (t.Name == typeName || t.FullName == typeName) && typeof(Component).IsAssignableFrom(t))
			?? throw new ArgumentException("no component type " + typeName);
		var values = new List<(string, string)>();
		foreach (string pair in args.Skip(2))
		{
			int eq = pair.IndexOf('=');
			if (eq <= 0) throw new FormatException("expected FIELD=VALUE, got " + pair);
			values.Add((pair.Substring(0, eq), pair.Substring(eq + 1)));
		}
		Host.AddComponent(go, type, component =>
		{
			foreach ((string member, string value) in values) Set(component, member, value);
		});
	}

	void Set(Component component, string member, string text)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
		Type type = component.GetType();
		FieldInfo field = type.GetField(member, flags);
		PropertyInfo property = field == null ? type.GetProperty(member, flags) : null;
		Type valueType = field?.FieldType ?? (property != null && property.CanWrite ? property.PropertyType : null)
			?? throw new ArgumentException($"no field {member} on {type.Name}");
		object value;
		if (valueType == typeof(GameObject)) value = Named(text);
		else if (valueType.IsEnum) value = Enum.Parse(valueType, text);
		else if (valueType == typeof(Color))
		{
			float[] c = text.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
			value = new Color(c[0], c[1], c[2], c[3]);
		}
		else value = Convert.ChangeType(text, valueType, CultureInfo.InvariantCulture);
		if (field != null) field.SetValue(component, value);
		else property.SetValue(component, value);
	}

	/// <summary>An object of the scene being built, else the first active one of that name.</summary>
	GameObject Named(string name) =>
		built.TryGetValue(name, out GameObject go) && go ? go : GameObject.Find(name) ?? throw new ArgumentException("no object " + name);

	static GameObject Active(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

	static GameObject Any(string name) =>
		GameObject.Find(name) ?? Host.objects.FirstOrDefault(go => go.name == name) ?? throw new ArgumentException("no object " + name);

	/// <summary>One line: active, position, renderer, sprite and colour, animation, sound, button, scripts.</summary>
	static string Show(GameObject go)
	{
		var line = new StringBuilder(go.name);
		line.Append(go.activeInHierarchy ? " active" : " inactive");
		Vector3 p = go.transform.position;
		line.Append(FormattableString.Invariant($" pos=({p.x:0.00}, {p.y:0.00})"));
		if (go.renderer != null) line.Append(go.renderer.enabled ? " renderer=on" : " renderer=off");
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		if (sprite != null) line.Append(" sprite=" + (sprite.spriteName ?? "-") + " color=" + sprite.color);
		tk2dSpriteAnimator animator = go.GetComponent<tk2dSpriteAnimator>();
		if (animator != null)
			line.Append($" anim={animator.clip ?? "-"} {(!animator.playing ? "stopped" : animator.paused ? "paused" : "playing")} frame={animator.frame}");
		if (go.audio != null) line.Append(go.audio.isPlaying ? " sound=playing" : " sound=silent");
		Behaviour button = (Behaviour)go.GetComponent<tk2dButton>() ?? go.GetComponent<tk2dUIItem>();
		if (button != null) line.Append(button.enabled ? " button=on" : " button=off");
		string[] scripts = go.components.OfType<MonoBehaviour>()
			.Where(c => !(c is tk2dSprite || c is tk2dSpriteAnimator || c is tk2dButton || c is tk2dUIItem))
			.Select(c => c.GetType().Name).ToArray();
		if (scripts.Length > 0) line.Append(" scripts=" + string.Join(",", scripts));
		return line.ToString();
	}

	static string Arg(string[] args, int index) =>
		index < args.Length ? args[index] : throw new FormatException("missing argument " + (index + 1));

	static float Number(string[] args, int index) => float.Parse(Arg(args, index), CultureInfo.InvariantCulture);

	static int Int(string[] args, int index) => int.Parse(Arg(args, index), CultureInfo.InvariantCulture);

	/// <summary>Words split at spaces; a quoted name keeps its spaces.</summary>
	static List<string> Split(string line)
	{
		var words = new List<string>();
		var word = new StringBuilder();
		bool quoted = false, any = false;
		foreach (char c in line)
		{
			if (c == '"')
			{
				quoted = !quoted;
				any = true;
			}
			else if (char.IsWhiteSpace(c) && !quoted)
			{
				if (any) words.Add(word.ToString());
				word.Clear();
				any = false;
			}
			else
			{
				word.Append(c);
				any = true;
			}
		}
		if (any) words.Add(word.ToString());
		return words;
	}
}
