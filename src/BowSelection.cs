/*
 * Handles a bow choice. The same handler on each bow button works out which button it sits on by
 * comparing its own GameObject with objects found by the names bow1 to bow12. A match makes the
 * shared object named bow visible, sets its tk2dSprite to the same sprite name and stores the
 * number in GameManager.Instance.selectedBow. Bows 7 to 12 first check BOWS_LOCKED and, while it
 * is set, load scene 9 instead. An object matching no name changes nothing.
 */
using UnityEngine;

public class BowSelection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Runs fresh GameObject.Find lookups in every branch on every tap. Find returns only active
	/// objects, so an inactive button never matches. If no active object is named bow, the renderer
	/// access throws.
	/// </summary>
	public void bowSelected()
	{
		Debug.Log ("Bow Selected");
		if ((gameObject == GameObject.Find("bow1"))) {
			Debug.Log ("bow1 selected");
			// The renderer is enabled in every branch so the bow shows even if it was hidden. The
			// sprite name equals the button name: bow3 sets sprite bow3 and selectedBow 3.
			GameObject.Find("bow").renderer.enabled = true;
			GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow1");
			GameManager.Instance.selectedBow=1;
		}
		   
		else if(gameObject == GameObject.Find("bow2")){
			Debug.Log ("bow2 selected");
			GameObject.Find("bow").renderer.enabled = true;
			GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow2");
			GameManager.Instance.selectedBow=2;
		}

		else if(gameObject == GameObject.Find("bow3")){
			Debug.Log ("bow3 selected");
			GameObject.Find("bow").renderer.enabled = true;
			GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow3");
			GameManager.Instance.selectedBow=3;
		}
			
		else if(gameObject == GameObject.Find("bow4")){
			Debug.Log ("bow4 selected");
			GameObject.Find("bow").renderer.enabled = true;
			GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow4");
			GameManager.Instance.selectedBow=4;
		}
			
		else if(gameObject == GameObject.Find("bow5")){
			Debug.Log ("bow5 selected");
			GameObject.Find("bow").renderer.enabled = true;
			GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow5");
			GameManager.Instance.selectedBow=5;
		}
			
		else if(gameObject == GameObject.Find("bow6")){
			Debug.Log ("bow6 selected");
			GameObject.Find("bow").renderer.enabled = true;
			GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow6");
			GameManager.Instance.selectedBow=6;
		}

		else if(gameObject == GameObject.Find("bow7")){
			// GetBool falls back to true, so with no stored value bows 7 to 12 count as locked;
			// only a stored false reaches the selection branch.
			if(PlayerPrefsX.GetBool(AppConstants.BOWS_LOCKED,true)){
				// Switches to the scene at build index 9 and leaves the current bow sprite and
				// selectedBow untouched.
				Application.LoadLevel(9);
			}else{
				Debug.Log ("bow7 selected");
				GameObject.Find("bow").renderer.enabled = true;
				GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow7");
				GameManager.Instance.selectedBow=7;
			}
		}

		else if(gameObject == GameObject.Find("bow8")){
			if(PlayerPrefsX.GetBool(AppConstants.BOWS_LOCKED,true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log ("bow8 selected");
				GameObject.Find("bow").renderer.enabled = true;
				GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow8");
				GameManager.Instance.selectedBow=8;
			}
		}

		else if(gameObject == GameObject.Find("bow9")){
			if(PlayerPrefsX.GetBool(AppConstants.BOWS_LOCKED,true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log ("bow9 selected");
				GameObject.Find("bow").renderer.enabled = true;
				GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow9");
				GameManager.Instance.selectedBow=9;
			}
		}

		else if(gameObject == GameObject.Find("bow10")){
			if(PlayerPrefsX.GetBool(AppConstants.BOWS_LOCKED,true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log ("bow10 selected");
				GameObject.Find("bow").renderer.enabled = true;
				GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow10");
				GameManager.Instance.selectedBow=10;
			}
		}

		else if(gameObject == GameObject.Find("bow11")){
			if(PlayerPrefsX.GetBool(AppConstants.BOWS_LOCKED,true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log ("bow11 selected");
				GameObject.Find("bow").renderer.enabled = true;
				GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow11");
				GameManager.Instance.selectedBow=11;
			}
		}

		else if(gameObject == GameObject.Find("bow12")){
			if(PlayerPrefsX.GetBool(AppConstants.BOWS_LOCKED,true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log ("bow12 selected");
				GameObject.Find("bow").renderer.enabled = true;
				GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow12");
				GameManager.Instance.selectedBow=12;
			}
		}
	}
}
