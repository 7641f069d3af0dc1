/*
 * Keeps the tk2d sprite hidden for 2 seconds and then visible for 0.05 seconds, and repeats this
 * by restarting the coroutine after each cycle.
 */
using System.Collections;
using UnityEngine;

public class Blinkeye: MonoBehaviour
{
	private float time;

	public Blinkeye()
	{
	}

	private IEnumerator blinkEffect()
	{
		base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		yield return new WaitForSeconds(2f);
		base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.05f);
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
