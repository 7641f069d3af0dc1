/*
 * Rocks the object: it tilts 5 degrees about z, and then iTween rotates it to -5 and back in a
 * linear ping-pong loop at speed 45.
 */
using UnityEngine;

public class ButtonEffect: MonoBehaviour
{
	public ButtonEffect()
	{
	}

	private void Start()
	{
		base.gameObject.transform.Rotate(new Vector3(0f, 0f, 5f));
        iTween.RotateTo(base.gameObject, iTween.Hash(new object[] { "z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 45f, "easeType", iTween.EaseType.linear }));
	}

	private void Update()
	{
	}
}
