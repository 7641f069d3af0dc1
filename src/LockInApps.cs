/*
 * On the first run only, records that the first run happened and marks dresses, toys, bows and ad
 * removal as locked.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour 
{
	

	// Use this for initialization
	void Start () 
	{
		if(!PlayerPrefsX.GetBool("isFirstTime", false))
		{
			 PlayerPrefsX.SetBool("isFirstTime", true);
			PlayerPrefsX.SetBool("DRESSES_LOCKED", true);
			PlayerPrefsX.SetBool("TOYS_LOCKED", true);
			PlayerPrefsX.SetBool("BOWS_LOCKED", true);
			PlayerPrefsX.SetBool("REMOVEADS_LOCKED", true);
		}
	}
}
