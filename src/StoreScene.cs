using UnityEngine;

public class StoreScene : MonoBehaviour {



	// Use this for initialization
	void Start () {

		GSSdk.Instance.LogScreen("inside level screen");
		// The flag defaults to true when never stored, so ads show until something saves
		// REMOVEADS_LOCKED as false.
		if (PlayerPrefsX.GetBool("REMOVEADS_LOCKED", true)) {
			GSSdk.Instance.ShowSequence (1);
		}
		// Punch scale our store text ad infinitum
		iTween.PunchScale (GameObject.Find ("store_Text"), iTween.Hash(
			"x", 0.5, 
			"y", 0.5,
			"time", 3f,
			"oncomplete", string.Empty,
			"oncompletetarget", gameObject,
			"loopType", iTween.LoopType.loop
			));

		// Slide the scrollable item area into place
		iTween.MoveTo(GameObject.Find("~1 - Manual Scrollable Area"), iTween.Hash(
			"x", -.48 ,
			"y", 0.12,
			"easeType", iTween.EaseType.easeInOutBack,
			"time", 2.5f,
			"oncomplete", string.Empty,
			"oncompletetarget", gameObject
			));

		// Needs a GameObject named "ITEM POP UPS" carrying an AudioSource, or this throws.
		GameObject.Find ("ITEM POP UPS").audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// These handlers only log; nothing is unlocked or purchased yet.
	/// </summary>
	public void bowsBtnClicked(){
		Debug.Log("Unlock Bows selected");
	}

	public void toysBtnClicked(){
		Debug.Log("Unlock toys selected");
	}

	public void dressBtnClicked(){
		Debug.Log("Unlock dresses selected");
	}

	public void unlockAll(){
		Debug.Log("Unlock AllItems selected");
	}

	public void removeAdds(){
		Debug.Log("Remove Ads selected");
	}

}
