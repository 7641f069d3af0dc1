// Stand-in for Unity's built-in components (renderers, audio, particles, colliders, 2D physics
// and the camera): the members the game's scripts use. Nothing is drawn; sounds print a line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public Material material { get; set; }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		List<Vector3> points = new List<Vector3>();

		public bool useWorldSpace { get; set; }

		public int positionCount => points.Count;

		public void SetVertexCount(int count)
		{
			while (points.Count < count) points.Add(Vector3.zero);
			if (points.Count > count) points.RemoveRange(count, points.Count - count);
		}

		public void SetWidth(float start, float end) { }

		public void SetPosition(int index, Vector3 position) { points[index] = position; }

		public Vector3 GetPosition(int index) => points[index];
	}

	public class Shader
	{
		public static Shader Find(string name) => new Shader();
	}

	public class Material
	{
		public Material(Shader shader) { }

		public Color color { get; set; } = Color.white;
	}

	/// <summary>Play prints "[sound] NAME"; a sound plays for one second or until Stop.</summary>
	public class AudioSource : Behaviour
	{
		double playedAt = double.NegativeInfinity;

		public bool isPlaying => Host.time < playedAt + 1.0;

		public void Play()
		{
			playedAt = Host.time;
			Host.Out.WriteLine("[sound] " + name);
		}

		public void Stop() { playedAt = double.NegativeInfinity; }
	}

	[RequireComponent(typeof(MeshRenderer))]
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class Collider : Component
	{
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}

	/// <summary>The bounds are the world box from the position, the size and the scale.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;

		public override Bounds bounds
		{
			get
			{
				Vector3 scale = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(size.x * Math.Abs(scale.x), size.y * Math.Abs(scale.y), size.z * Math.Abs(scale.z)));
			}
		}
	}

	public class Collider2D : Behaviour
	{
		internal virtual bool Contains(Vector2 point) => false;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;

		internal override bool Contains(Vector2 point)
		{
			Vector3 scale = transform.lossyScale;
			Vector3 center = transform.position;
			return Math.Abs(point.x - center.x) <= size.x * Math.Abs(scale.x) / 2f && Math.Abs(point.y - center.y) <= size.y * Math.Abs(scale.y) / 2f;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public Transform transform => collider == null ? null : collider.transform;

		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D
	{
		/// <summary>Hits the first enabled 2D collider of an active object that contains the origin.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			foreach (GameObject go in Host.objects)
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (c is Collider2D box && !box.destroyed && box.enabled && box.Contains(origin))
						return new RaycastHit2D { collider = box };
			}
			return new RaycastHit2D();
		}
	}

	/// <summary>The main camera: orthographic, 10 world units tall, centred on (0,0), over the Screen.</summary>
	public sealed class Camera
	{
		const float PixelsPerUnit = 80f;

		Camera() { }

		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position) =>
			new Vector3((position.x - Screen.width / 2f) / PixelsPerUnit, (position.y - Screen.height / 2f) / PixelsPerUnit, position.z);

		public Vector3 WorldToScreenPoint(Vector3 position) =>
			new Vector3(position.x * PixelsPerUnit + Screen.width / 2f, position.y * PixelsPerUnit + Screen.height / 2f, position.z);
	}
}
