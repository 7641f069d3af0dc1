/*
 * Plays the "sound" object's audio only when GameManager's scene number is 0, then loads a native
 * Android ad; the cross button reloads that stored scene.
 */
using UnityEngine;

public class StoreSound: MonoBehaviour
{
	private UnityEngine.GameObject BgSound;

	public StoreSound()
	{
	}

	private void Start()
	{
		this.BgSound = UnityEngine.GameObject.Find("sound");
		if (GameManager.Instance.i_SceneNo == 0)
		{
			Debug.Log("HERE");
			this.BgSound.audio.Play();
		}
		AdsHandler.Instance.loadAndroidNative();
	}

	public void CrossButtonUp()
	{
		Application.LoadLevel(GameManager.Instance.i_SceneNo);
	}

	private void Update()
	{
	}
}
