/*
 * Handles taps on seven toy slots. toySelect works out which of "toy1" to "toy7" this object is.
 * Toys 1, 3, 5 and 6 depend on the "TOYS_LOCKED" preference: while it is unset or true, a tap
 * loads scene 9 instead. Toys 2, 4 and 7 are always available. An available choice enables the
 * toy's renderers, may start a sound or animation, and sets the matching GameManager flag. An
 * unmatched object only logs.
 */
using UnityEngine;

public class ToySelection: MonoBehaviour
{
	public ToySelection()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void toySelect()
	{
		Debug.Log("Toy Selected");
		if (base.gameObject == GameObject.Find("toy1"))
		{
			// The preference defaults to true, so toys stay locked until it is explicitly saved as
			// false.
			if (PlayerPrefsX.GetBool("TOYS_LOCKED", true))
			{
				Application.LoadLevel(9);
			}
			else
			{
				Debug.Log("toy1 selected");
				// Only the bear is given a sprite name here; the other toys just enable renderers
				// that are already set up in the scene.
				GameObject.Find("toybear").renderer.enabled = true;
				GameObject.Find("toybear").GetComponent<tk2dSprite>().SetSprite("Toy1_Bear");
				GameManager.Instance.isBearToySelected = true;
			}
		}
		else if (base.gameObject == GameObject.Find("toy2"))
		{
			Debug.Log("toy2 selected");
			GameObject.Find("toyMonkey").renderer.enabled = true;
			// The monkey needs two renderers, the toy itself and the "monkeyanim" object.
			GameObject.Find("monkeyanim").renderer.enabled = true;
			GameManager.Instance.isMonkeyToySeleceted = true;
		}
		else if (base.gameObject == GameObject.Find("toy3"))
		{
			if (PlayerPrefsX.GetBool("TOYS_LOCKED", true))
			{
				Application.LoadLevel(9);
			}
			else
			{
				Debug.Log("toy3 selected");
				GameObject.Find("toyrattle").renderer.enabled = true;
				// The rattle starts its tk2d sprite animation and the "RATTLE (3)" sound together.
				GameObject.Find("toyrattle").GetComponent<tk2dSpriteAnimator>().Play();
				GameObject.Find("RATTLE (3)").audio.Play();
				GameManager.Instance.isRattleToySelected = true;
			}
		}
		else if (base.gameObject == GameObject.Find("toy4"))
		{
			Debug.Log("toy4 selected");
			GameObject.Find("Helicopter2").audio.Play();
			GameObject.Find("toyCopter").renderer.enabled = true;
			GameManager.Instance.isCopterToySelected = true;
		}
		else if (base.gameObject == GameObject.Find("toy5"))
		{
			if (PlayerPrefsX.GetBool("TOYS_LOCKED", true))
			{
				Application.LoadLevel(9);
			}
			else
			{
				Debug.Log("toy5 selected");
				GameObject.Find("toyParashoot").renderer.enabled = true;
				GameManager.Instance.isParashootToySelected = true;
			}
		}
		else if (base.gameObject == GameObject.Find("toy6"))
		{
			if (PlayerPrefsX.GetBool("TOYS_LOCKED", true))
			{
				Application.LoadLevel(9);
			}
			else
			{
				Debug.Log("toy6 selected");
				GameObject.Find("toyHen").renderer.enabled = true;
				GameObject.Find("HEN").audio.Play();
				GameManager.Instance.isHenToySelected = true;
			}
		}
		else if (base.gameObject == GameObject.Find("toy7"))
		{
			Debug.Log("toy7 selected");
			// The drum shows both the drum and the "sticks" object, then plays "DRUMS".
			GameObject.Find("toyDrum").renderer.enabled = true;
			GameObject.Find("sticks").renderer.enabled = true;
			GameObject.Find("DRUMS").audio.Play();
			GameManager.Instance.isDrumToySelected = true;
		}
	}
}
