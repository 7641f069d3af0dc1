/*
 * Makes the attached tk2d sprite flicker by switching it between fully transparent and fully
 * opaque white every 0.02 seconds.
 */
using System.Collections;
using UnityEngine;

public class BlinkEffect: MonoBehaviour
{
	private float time;

	public BlinkEffect()
	{
	}

	private IEnumerator blinkEffect()
	{
		base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		yield return new WaitForSeconds(0.02f);
		base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.02f);
		// Each cycle starts a new coroutine before it ends, so the blinking repeats without end
		// while the component runs.
		base.StartCoroutine(this.blinkEffect());
	}

	private void Start()
	{
		base.StartCoroutine(this.blinkEffect());
	}

	private void Update()
	{
	}
}
