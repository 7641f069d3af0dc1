/*
 * Keeps a single background-sound object alive across scene loads: the first instance registers
 * itself and survives, and any later copy destroys its own game object.
 */
using System;
using UnityEngine;

public class BgSoundController: MonoBehaviour
{
	private static BgSoundController instance;

	public static BgSoundController Instance
	{
		get
		{
			return BgSoundController.instance;
		}
	}

	public BgSoundController()
	{
	}

	private void Awake()
	{
		if (BgSoundController.instance != null && BgSoundController.instance != this)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		BgSoundController.instance = this;
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
	}
}
