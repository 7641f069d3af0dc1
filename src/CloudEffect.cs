/*
 * Makes one round trip and then removes itself. Start calls moveLeft, which tweens the object to
 * (finalx, finaly) over time seconds and also starts reposition. That coroutine waits out the
 * first tween, tweens the object back to (initialx, initialy) over the same time, and then
 * destroys this component, so the trip is not repeated.
 */
using System;
using System.Collections;
using UnityEngine;

public class CloudEffect: MonoBehaviour
{
	public float finalx;

	public float finaly;

	public float initialx;

	public float initialy;

	public float time;

	/// <summary>
	/// Inspector values override these defaults. With the defaults both x values match, so the
	/// cloud moves only vertically between y -5.83 and -0.41, and the round trip lasts 2 × 1.5 = 3
	/// seconds.
	/// </summary>
	public CloudEffect()
	{
		this.finalx = 0.1683205f;
		this.finaly = -0.41f;
		this.initialx = 0.1683205f;
		this.initialy = -5.829978f;
		this.time = 1.5f;
	}

	private void moveLeft()
	{
		base.StartCoroutine(this.reposition());
        iTween.MoveTo(base.gameObject, iTween.Hash(new object[] { "x", this.finalx, "y", this.finaly, "time", this.time, "easeType", iTween.EaseType.linear }));
	}

	private IEnumerator reposition()
	{
		Debug.Log("reposition");
		yield return new WaitForSeconds(this.time);
		Debug.Log("reposition22");
        iTween.MoveTo(base.gameObject, iTween.Hash(new object[] { "x", this.initialx, "y", this.initialy, "time", this.time, "easeType", iTween.EaseType.linear }));
		yield return new WaitForSeconds(this.time);
		UnityEngine.Object.Destroy(base.gameObject.GetComponent<CloudEffect>());
	}

	private void Start()
	{
		this.moveLeft();
	}

	private void Update()
	{
	}
}
