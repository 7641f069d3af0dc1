// Stand-in for the Unity player loop: the objects of the loaded scene, one frame of a fixed
// 1/60 s step (Start, touch messages, Update, InvokeRepeating, tweens, coroutines, end of frame,
// Destroy, LoadLevel), the finger and the keys. The console Player drives it; an exception in a
// script call is printed as "[error] ..." and the frame goes on, as Unity logs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Every frame advances time by exactly this step times Time.timeScale in this stub, unlike
		/// Unity, where each frame's step follows the real frame rate.
		/// </summary>
		public const float FrameTime = 1f / 60f;

		/// <summary>Where the game and the stand-ins print.</summary>
		public static TextWriter Out = Console.Out;

		/// <summary>Builds the scene of a build index (set by the Player).</summary>
		public static Action<int> SceneBuilder;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Repeat> repeats = new List<Repeat>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Action> later = new List<Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int pendingLevel = -1;
		internal static int frame;
		internal static double time;

		internal static GameObject pressed;
		internal static bool fingerDown;
		internal static Vector3 mouse;
		static KeyCode key;
		static int downFrame, upFrame, keyFrame;

		// A press, lift or key given between frames counts for the next frame, and can be read until
		// the frame after it begins.
		internal static bool fingerWentDown => downFrame == frame;
		internal static bool fingerWentUp => upFrame == frame;
		internal static KeyCode keyDown => keyFrame == frame ? key : KeyCode.None;

		internal sealed class Repeat
		{
			public MonoBehaviour owner;
			public string method;
			public double nextAt;
			public float rate;
			public int frame;
		}

		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string name;
			public bool done;
			public double resumeAt;
			public int frame;
		}

		/// <summary>A new launch: no objects, time 0, the finger up, PlayerPrefs read from dataPath.</summary>
		public static void Reset(string dataPath)
		{
			objects.Clear();
			pendingDestroy.Clear();
			repeats.Clear();
			routines.Clear();
			later.Clear();
			pendingLevel = -1;
			frame = 0;
			time = 0;
			pressed = null;
			fingerDown = false;
			downFrame = upFrame = keyFrame = -1;
			Time.timeScale = 1f;
			Screen.showCursor = true;
			Application.loadedLevel = 0;
			Application.persistentDataPath = dataPath;
			PlayerPrefs.Load();
			iTween.running.Clear();
			GSSdk.Launch();
			FB.Launch();
			Soomla.Store.StoreInventory.Paid = false;
		}

		public static GameObject Pressed => fingerDown ? pressed : null;

		public static void Press(GameObject target)
		{
			pressed = target;
			fingerDown = true;
			downFrame = frame + 1;
			mouse = Camera.main.WorldToScreenPoint(target.transform.position);
		}

		public static void MoveFinger(Vector3 screenPosition) { mouse = screenPosition; }

		public static void Lift()
		{
			fingerDown = false;
			upFrame = frame + 1;
		}

		public static void PressKey(KeyCode pressedKey)
		{
			key = pressedKey;
			keyFrame = frame + 1;
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, builds the scene and prints "[scene] N".</summary>
		public static void LoadLevel(int index)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.persistent) DestroyNow(go);
			pressed = null;
			Application.loadedLevel = index;
			SceneBuilder?.Invoke(index);
			Out.WriteLine("[scene] " + index);
		}

		public static Component AddComponent(GameObject go, Type type, Action<Component> configure)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (go.GetComponent(required.m_Type0) == null) AddComponent(go, required.m_Type0, null);
			var component = (Component)Activator.CreateInstance(type);
			component.owner = go;
			go.components.Add(component);
			configure?.Invoke(component);
			// Awake runs here as soon as the component is added, even on an inactive object,
			// unlike Unity, which holds back a script's Awake on an inactive object until that
			// object is first activated.
			if (component is MonoBehaviour) Call(component, "Awake", false);
			return component;
		}

		/// <summary>One frame of the fixed step.</summary>
		public static void Frame()
		{
			frame++;
			foreach (Action action in later.ToArray())
			{
				later.Remove(action);
				Guard(action, action.Method.Name);
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started || !Runs(script)) continue;
				script.started = true;
				// The value Start returns is dropped, so an IEnumerator Start does not run as a
				// coroutine here, unlike Unity, which starts it as one.
				Call(script, "Start", false);
			}
			GameObject tapped = Touch();
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started || !Runs(script)) continue;
				Call(script, "Update", false);
				if (script is ITappable tappable && script.gameObject == tapped) tappable.Tap();
			}
			foreach (Repeat repeat in repeats.ToArray())
			{
				if (!Alive(repeat.owner)) repeats.Remove(repeat);
				else if (repeat.frame < frame && time >= repeat.nextAt - 1e-6)
				{
					repeat.nextAt += repeat.rate;
					Call(repeat.owner, repeat.method, true);
				}
			}
			iTween.Advance();
			Resume(false);
			Resume(true);
			while (pendingDestroy.Count > 0)
			{
				Object target = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				if (target is GameObject go) DestroyNow(go);
				else if (target is Component component && !component.destroyed)
				{
					component.destroyed = true;
					component.owner.components.Remove(component);
				}
			}
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel(level);
			}
			time += FrameTime * Time.timeScale;
		}

		internal static void Later(Action action) { later.Add(action); }

		static bool Runs(MonoBehaviour script) => script.enabled && Alive(script) && script.gameObject.activeInHierarchy;

		static IEnumerable<MonoBehaviour> Scripts()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour script) list.Add(script);
			return list;
		}

		/// <summary>Sends the touch messages; gives the object lifted from, whose buttons react in their Update.</summary>
		static GameObject Touch()
		{
			GameObject target = pressed;
			if (target == null || !target.activeInHierarchy) return null;
			// The messages go to the pressed object whatever lies under the finger and whether or
			// not it has a collider, unlike Unity, which sends OnMouseDown only to a collider hit
			// under the pointer.
			if (fingerWentDown) Send(target, "OnMouseDown");
			else if (fingerDown) Send(target, "OnMouseDrag");
			if (!fingerWentUp) return null;
			Send(target, "OnMouseUp");
			pressed = null;
			return target;
		}

		static void Send(GameObject target, string message)
		{
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Call(c, message, false);
		}

		internal static void SendMessage(GameObject target, string methodName)
		{
			int receivers = 0;
			if (target.activeInHierarchy)
				foreach (Component c in target.components.ToArray())
				{
					if (!(c is MonoBehaviour script) || c.destroyed || Method(c.GetType(), methodName) == null) continue;
					receivers++;
					if (Call(c, methodName, true) is IEnumerator routine) StartCoroutine(script, routine, null);
				}
			if (receivers == 0) Out.WriteLine($"[error] SendMessage {methodName} has no receiver!");
		}

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return methods[(type, name)] = found;
		}

		/// <summary>Calls a parameterless method by name; a missing one is an error only where Unity reports it.</summary>
		internal static object Call(Component target, string methodName, bool required)
		{
			MethodInfo method = Method(target.GetType(), methodName);
			if (method == null)
			{
				if (required) Out.WriteLine($"[error] {target.GetType().Name} has no method {methodName}");
				return null;
			}
			try
			{
				return method.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, target.GetType().Name + "." + methodName);
				return null;
			}
		}

		internal static void Guard(Action action, string where)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Report(e, where);
			}
		}

		static void Report(Exception e, string where)
		{
			Out.WriteLine($"[error] {e.GetType().Name}: {e.Message} (in {where})");
		}

		static bool Alive(MonoBehaviour script) => !script.destroyed && !script.gameObject.destroyed;

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body, string name)
		{
			if (body == null) return new Coroutine();
			var routine = new Routine { owner = owner, body = body, name = name };
			routines.Add(routine);
			Step(routine);
			return new Coroutine();
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (Routine routine in routines)
				if (routine.owner == owner && (name == null || routine.name == name)) routine.done = true;
		}

		static void Step(Routine routine)
		{
			bool more = false;
			try
			{
				more = routine.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(e, routine.owner.GetType().Name + " coroutine");
			}
			if (!more) routine.done = true;
			if (routine.done) return;
			routine.frame = frame;
			if (routine.body.Current is WaitForSeconds wait) routine.resumeAt = time + wait.seconds;
		}

		/// <summary>Resumes the coroutines whose wait is over: at the end of the frame only WaitForEndOfFrame.</summary>
		static void Resume(bool endOfFrame)
		{
			foreach (Routine routine in routines.ToArray())
			{
				if (!Alive(routine.owner) || !routine.owner.gameObject.activeInHierarchy) routine.done = true;
				if (routine.done)
				{
					routines.Remove(routine);
					continue;
				}
				object wait = routine.body.Current;
				bool ready;
				if (endOfFrame) ready = wait is WaitForEndOfFrame;
				else if (wait is WaitForEndOfFrame) ready = false;
				else if (wait is WaitForSeconds) ready = routine.frame < frame && time >= routine.resumeAt - 1e-6;
				else ready = routine.frame < frame;
				if (ready) Step(routine);
			}
		}

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			go.destroyed = true;
			// No OnDestroy message reaches the scripts here, unlike Unity, which calls OnDestroy
			// on each script of a destroyed object.
			foreach (Component c in go.components) c.destroyed = true;
			go.transform.parent?.children.Remove(go.transform);
			objects.Remove(go);
			if (pressed == go) pressed = null;
		}

		/// <summary>Copies an object with its components and children; the copies' scripts are woken.</summary>
		internal static GameObject Clone(GameObject source, Transform parent)
		{
			var copy = new GameObject(source.name);
			copy.SetActive(source.activeSelf);
			Vector3 position = source.transform.position;
			copy.transform.localScale = source.transform.lossyScale;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			copy.transform.position = position;
			if (parent != null) copy.transform.parent = parent;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				// Each field is copied as is, so references to objects inside the cloned hierarchy
				// still point at the source, unlike Unity's Instantiate, which redirects such
				// references to the matching copies.
				var component = (Component)c.ShallowCopy();
				component.owner = copy;
				if (component is MonoBehaviour script) script.started = false;
				copy.components.Add(component);
			}
			foreach (Transform child in source.transform.children.ToArray()) Clone(child.gameObject, copy.transform);
			foreach (Component c in copy.components.ToArray())
				if (c is MonoBehaviour) Call(c, "Awake", false);
			return copy;
		}
	}

	/// <summary>A component that a tap sends a message through (tk2d's button and UI item).</summary>
	internal interface ITappable
	{
		void Tap();
	}
}
