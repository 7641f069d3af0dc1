/*
 * Handles taps on teether choices. teetherSelected always marks a teether as selected. Only once
 * the feeder has been drunk does it work out which of "teether1" to "teether5" this object is. It
 * then shows the shared "teether" sprite with the matching thumbnail and stores that index in
 * GameManager. An object that matches none of these names changes nothing more.
 */
using UnityEngine;

public class TeetherSelection: MonoBehaviour
{
	public TeetherSelection()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void teetherSelected()
	{
		Debug.Log("Bow Selected");
		// This flag is set even when the feeder check fails and no teether is shown.
		GameManager.Instance.isTeetherSelected = true;
		if (GameManager.Instance.isFeederDrunk)
		{
			// The match is made by comparing this object with a lookup by name, so the five scene
			// names must stay unique. For example, "teether3" shows "teether_thumb_3" and sets
			// selectedTeether to 3.
			if (base.gameObject == GameObject.Find("teether1"))
			{
				Debug.Log("teether1 selected");
				GameObject.Find("teether").renderer.enabled = true;
				GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether_thumb_1");
				GameManager.Instance.selectedTeether = 1;
			}
			else if (base.gameObject == GameObject.Find("teether2"))
			{
				Debug.Log("teether2 selected");
				GameObject.Find("teether").renderer.enabled = true;
				GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether_thumb_2");
				GameManager.Instance.selectedTeether = 2;
			}
			else if (base.gameObject == GameObject.Find("teether3"))
			{
				Debug.Log("teether3 selected");
				GameObject.Find("teether").renderer.enabled = true;
				GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether_thumb_3");
				GameManager.Instance.selectedTeether = 3;
			}
			else if (base.gameObject == GameObject.Find("teether4"))
			{
				Debug.Log("teether4 selected");
				GameObject.Find("teether").renderer.enabled = true;
				GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether_thumb_4");
				GameManager.Instance.selectedTeether = 4;
			}
			else if (base.gameObject == GameObject.Find("teether5"))
			{
				Debug.Log("teether5 selected");
				GameObject.Find("teether").renderer.enabled = true;
				GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether_thumb_5");
				GameManager.Instance.selectedTeether = 5;
			}
		}
	}
}
