/*
 * Handles a tap on one of twelve dress thumbnails named cloth1 to cloth12. dressSelected first
 * starts showExpression, which briefly swaps the baby's lips for an open mouth. It then matches
 * this object against each thumbnail by name. On a match it stores the number in
 * GameManager.Instance.selectedDress, enables the dress renderer and shows the sprite of the same
 * name. Thumbnails 7 to 12 are gated by the DRESSES_LOCKED preference, and while it is set they
 * load scene 9 instead.
 */
using UnityEngine;
using System.Collections;

public class DressSelection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The expression runs whichever thumbnail matches. An object that is none of the twelve gets
	/// only the expression, and selectedDress is left unchanged.
	/// </summary>
	public void dressSelected(){
		Debug.Log("Dress Selected");
		StartCoroutine(showExpression());
		// The else-if chain stops at the first name match, so one tap sets at most one dress.
		if(this.gameObject == GameObject.Find("cloth1")){
			Debug.Log("Cloth1 selected");
			GameManager.Instance.selectedDress = 1;
			Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
			GameObject.Find("dress").renderer.enabled = true;
			// Unlike the other branches, cloth1 looks up the sprite id through the collection's
			// GetSpriteIdByName before setting it; both ways select the sprite named cloth1.
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cloth1"));
		}
		else if(this.gameObject == GameObject.Find("cloth2")){
			Debug.Log("Cloth2 selected");
			GameManager.Instance.selectedDress = 2;
			Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
			GameObject.Find("dress").renderer.enabled = true;
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth2");
		}
		else if(this.gameObject == GameObject.Find("cloth3")){
			Debug.Log("Cloth3 selected");
			GameManager.Instance.selectedDress = 3;
			Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
			GameObject.Find("dress").renderer.enabled = true;
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth3");
		}
		else if(this.gameObject == GameObject.Find("cloth4")){
			Debug.Log("Cloth4 selected");
			GameManager.Instance.selectedDress = 4;
			Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
			GameObject.Find("dress").renderer.enabled = true;
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth4");
		}
		else if(this.gameObject == GameObject.Find("cloth5")){
			Debug.Log("Cloth5 selected");
			GameManager.Instance.selectedDress = 5;
			Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
			GameObject.Find("dress").renderer.enabled = true;
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth5");
		}
		else if(this.gameObject == GameObject.Find("cloth6")){
			Debug.Log("Cloth6 selected");
			GameManager.Instance.selectedDress = 6;
			Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
			GameObject.Find("dress").renderer.enabled = true;
			GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth6");
		}
		else if(this.gameObject == GameObject.Find("cloth7")){
			// GetBool returns true when the key has never been stored, so dresses 7 to 12 start
			// locked until a false value is saved. While they are locked, scene index 9 is loaded
			// and the dress is not changed.
			if(PlayerPrefsX.GetBool("DRESSES_LOCKED",true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log("Cloth7 selected");
				GameManager.Instance.selectedDress = 7;
				Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
				GameObject.Find("dress").renderer.enabled = true;
				GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth7");
			}
		}
		else if(this.gameObject == GameObject.Find("cloth8")){
			if(PlayerPrefsX.GetBool("DRESSES_LOCKED",true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log("Cloth8 selected");
				GameManager.Instance.selectedDress = 8;
				Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
				GameObject.Find("dress").renderer.enabled = true;
				GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth8");
			}
		}
		else if(this.gameObject == GameObject.Find("cloth9")){
			if(PlayerPrefsX.GetBool("DRESSES_LOCKED",true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log("Cloth9 selected");
				GameManager.Instance.selectedDress = 9;
				Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
				GameObject.Find("dress").renderer.enabled = true;
				GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth9");
			}
		}
		else if(this.gameObject == GameObject.Find("cloth10")){
			if(PlayerPrefsX.GetBool("DRESSES_LOCKED",true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log("Cloth10 selected");
				GameManager.Instance.selectedDress = 10;
				Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
				GameObject.Find("dress").renderer.enabled = true;
				GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth10");
			}
		}
		else if(this.gameObject == GameObject.Find("cloth11")){
			if(PlayerPrefsX.GetBool("DRESSES_LOCKED",true)){
				Application.LoadLevel(9);
			}else{
				// This log prints the previously selected number, because it runs before the
				// assignment.
				Debug.Log("Cloth11 selected"+GameManager.Instance.selectedDress);
				GameManager.Instance.selectedDress = 11;
				Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
				GameObject.Find("dress").renderer.enabled = true;
				GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth11");
			}
		}
		else if(this.gameObject == GameObject.Find("cloth12")){
			if(PlayerPrefsX.GetBool("DRESSES_LOCKED",true)){
				Application.LoadLevel(9);
			}else{
				Debug.Log("Cloth12 selected");
				GameManager.Instance.selectedDress = 12;
				Debug.Log("selected dress number:" + GameManager.Instance.selectedDress);
				GameObject.Find("dress").renderer.enabled = true;
				GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth12");
			}

		}

	}

	/// <summary>
	/// Hides babylips and shows openMouth for 0.3 s, then restores both. It runs alongside
	/// dressSelected's changes, not before them.
	/// </summary>
	IEnumerator showExpression(){
		GameObject.Find("babylips").renderer.enabled = false;
		GameObject.Find("openMouth").renderer.enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("babylips").renderer.enabled = true;
		GameObject.Find("openMouth").renderer.enabled = false;
	}
}
