/*
 * Shows the splash for 2.5 seconds and then loads scene 1; buttonPressed only writes a log line.
 */
using System.Collections;
using UnityEngine;

public class Splash: MonoBehaviour
{
	public Splash()
	{
	}

	private void Start()
	{
		base.StartCoroutine(this.playScene());
	}

	private void Update()
	{
	}

	private IEnumerator playScene()
	{
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel(1);
	}

	public void buttonPressed()
	{
		Debug.Log("button pressed");
	}
}
