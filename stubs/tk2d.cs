// Stand-in for the 2D Toolkit plug-in (tk2dSprite, its sprite collection, tk2dSpriteAnimator,
// tk2dButton, tk2dUIItem, tk2dUIScrollableArea): sprites keep their name and colour, animators
// their clip, frame and state; a tap on a button or item sends its message while it is enabled,
// in the Update of that frame, as the plug-in polls the touch.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	internal static readonly tk2dSpriteCollectionData shared = new tk2dSpriteCollectionData();
	readonly List<string> names = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		int id = names.IndexOf(name);
		if (id >= 0) return id;
		names.Add(name);
		return names.Count - 1;
	}

	internal string NameOf(int id) => id >= 0 && id < names.Count ? names[id] : null;
}

[RequireComponent(typeof(MeshRenderer))]
public class tk2dSprite : MonoBehaviour
{
	public Color color { get; set; } = Color.white;
	internal string spriteName;

	public tk2dSpriteCollectionData Collection => tk2dSpriteCollectionData.shared;

	public void SetSprite(string name) { spriteName = name; }

	public void SetSprite(int spriteId) { spriteName = Collection.NameOf(spriteId); }

	/// <summary>Local bounds from the collider's size.</summary>
	public Bounds GetBounds()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		return new Bounds(Vector3.zero, box == null ? Vector3.zero : box.size);
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	internal string clip;
	internal int frame;
	internal bool playing, paused;

	public void Play() { Play(clip); }

	public void Play(string name)
	{
		clip = name;
		playing = true;
		paused = false;
	}

	public void PlayFromFrame(int frame)
	{
		Play(clip);
		this.frame = frame;
	}

	public void Stop() { playing = paused = false; }

	public void StopAndResetFrame()
	{
		Stop();
		frame = 0;
	}

	public void Pause() { paused = true; }

	public void Resume() { paused = false; }
}

public class tk2dButton : MonoBehaviour, ITappable
{
	public GameObject targetObject;
	public string messageName = "";

	void ITappable.Tap()
	{
		if (enabled && targetObject != null && messageName != "") targetObject.SendMessage(messageName);
	}
}

public class tk2dUIItem : MonoBehaviour, ITappable
{
	public GameObject sendMessageTarget;
	public string SendMessageOnClickMethodName = "";

	void ITappable.Tap()
	{
		if (enabled && sendMessageTarget != null && SendMessageOnClickMethodName != "") sendMessageTarget.SendMessage(SendMessageOnClickMethodName);
	}
}

public class tk2dUIScrollableArea : MonoBehaviour
{
}
