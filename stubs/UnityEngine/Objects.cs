// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): what the game's scripts call, with Unity's rules for destroyed
// objects ("fake null"), active state, components and the 2D transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get => objectName; set => objectName = value; }

		static bool Alive(Object o) => !(o is null) && !o.destroyed;

		public static bool operator ==(Object a, Object b)
		{
			if (a is null) return !Alive(b);
			if (b is null) return !Alive(a);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public static implicit operator bool(Object o) => Alive(o);

		public override bool Equals(object other) => other is Object o ? this == o : other == null && !Alive(this);

		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

		internal Object ShallowCopy() => (Object)MemberwiseClone();

		/// <summary>Takes effect at the end of the frame; null is ignored.</summary>
		public static void Destroy(Object obj)
		{
			if (Alive(obj)) Host.pendingDestroy.Add(obj);
		}

		/// <summary>
		/// The rotation argument is ignored in this stub and only the position is set; Unity also
		/// applies the given rotation to the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Host.Clone(source, null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			// The new GameObject is always returned, even when a component was passed in; Unity
			// returns the matching component on the copy in that case.
			return copy;
		}

		/// <summary>The first script of that type on an active, not destroyed object.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Host.objects)
				if (!go.destroyed && go.activeInHierarchy && go.GetComponent(type) is Component found) return found;
			return null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.persistent = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf => active;

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.active) return false;
				return true;
			}
		}

		/// <summary>
		/// Only the flag is stored here; Unity also runs OnEnable or OnDisable on the object's
		/// scripts when the active state changes.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		/// <summary>The first active, not destroyed object of that exact name.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects)
				if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType) => Host.AddComponent(this, componentType, null);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public Collider collider => GetComponent<Collider>();

		/// <summary>Calls the method on every script of the object; an IEnumerator method starts as a coroutine.</summary>
		public void SendMessage(string methodName) => Host.SendMessage(this, methodName);
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public override string name { get => owner.name; set => owner.name = value; }

		public Renderer renderer => owner.renderer;
		public AudioSource audio => owner.audio;
		public ParticleSystem particleSystem => owner.particleSystem;
		public Collider collider => owner.collider;

		public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain stored flag in this stub; in Unity, switching it also calls the script's
		/// OnEnable or OnDisable.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine, null);

		public Coroutine StartCoroutine(string methodName) =>
			Host.StartCoroutine(this, (IEnumerator)Host.Call(this, methodName, true), methodName);

		public void StopCoroutine(string methodName) => Host.StopCoroutines(this, methodName);

		public void StopAllCoroutines() => Host.StopCoroutines(this, null);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Host.repeats.Add(new Host.Repeat { owner = this, method = methodName, nextAt = Host.time + time, rate = repeatRate, frame = Host.frame });

		public void CancelInvoke(string methodName) => Host.repeats.RemoveAll(r => r.owner == this && r.method == methodName);
	}

	/// <summary>
	/// Position, z rotation and scale are kept relative to the parent; a parent's position, z
	/// rotation and scale carry its children. Rotation about x and y turns only the object itself.
	/// </summary>
	public sealed class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		float worldAngle => localEulerAngles.z + (parentTransform == null ? 0f : parentTransform.worldAngle);
		public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		public Vector3 position
		{
			get => parentTransform == null ? local : parentTransform.TransformPoint(local);
			set => local = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
		}

		/// <summary>Setting it keeps the world position, rotation and scale.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				float angle = worldAngle;
				Vector3 scale = lossyScale;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
				Vector3 parentScale = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3(Divide(scale.x, parentScale.x), Divide(scale.y, parentScale.y), Divide(scale.z, parentScale.z));
				Vector3 euler = localEulerAngles;
				localEulerAngles = new Vector3(euler.x, euler.y, angle - (value == null ? 0f : value.worldAngle));
			}
		}

		public int childCount => children.Count;

		public void Rotate(Vector3 eulerAngles) { localEulerAngles += eulerAngles; }

		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }

		Vector3 TransformPoint(Vector3 point)
		{
			Vector3 scaled = Vector3.Scale(point, lossyScale);
			return position + Turn(scaled, worldAngle);
		}

		Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 turned = Turn(point - position, -worldAngle);
			Vector3 scale = lossyScale;
			return new Vector3(Divide(turned.x, scale.x), Divide(turned.y, scale.y), Divide(turned.z, scale.z));
		}

		static Vector3 Turn(Vector3 v, float degrees)
		{
			double r = degrees * Math.PI / 180.0;
			float cos = (float)Math.Cos(r), sin = (float)Math.Sin(r);
			return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
		}

		static float Divide(float value, float by) => by == 0f ? value : value / by;
	}
}
