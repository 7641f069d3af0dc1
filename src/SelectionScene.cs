/*
 * On start, bounces "title" down to y 2.966244 over 2.5 seconds and slides "spa" to x -2.497787
 * over 2 seconds, both with easeOutBounce.
 */
using UnityEngine;

public class SelectionScene: MonoBehaviour
{
	public SelectionScene()
	{
	}

	private void Start()
	{
        iTween.MoveTo(GameObject.Find("title"), iTween.Hash(new object[] { "y", 2.966244f, "easeType", iTween.EaseType.easeOutBounce, "time", 2.5f, "oncomplete", string.Empty, "oncompletetarget", base.transform.gameObject }));
        iTween.MoveTo(GameObject.Find("spa"), iTween.Hash(new object[] { "x", -2.497787, "easeType", iTween.EaseType.easeOutBounce, "time", 2f, "oncomplete", string.Empty, "oncompletetarget", base.transform.gameObject }));
	}

	private void Update()
	{
	}
}
