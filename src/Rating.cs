/*
 * Handles the rating dialog. Start pulses the Rate object. SendEmail and rateUs each slide this
 * object to x = -6 over 0.5 s and then open an external URL. rateUs also stores RatingDialogs,
 * which stops MainMenu from showing the dialog again.
 */
using UnityEngine;
using System;
public class Rating : MonoBehaviour
{
	GameObject rateUsDialog;

	void Start()
	{
		rateUsDialog = GameObject.Find("RatingDialog");
		iTween.ScaleTo(GameObject.Find("Rate"), iTween.Hash("x", 0.98, "loopType", iTween.LoopType.pingPong, "speed", 0.1f, "easeType", iTween.EaseType.linear));
		
	}
	
	void Update()
		{
		}
	
	public void SendEmail()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(-6, gameObject.transform.position.y, 0),"easeType", iTween.EaseType.linear, "time", 0.5f,
			"oncompletetarget",gameObject));
		string email = "feedback@studio.example";
		string subject = MyEscapeURL("Feeback: Newborn Baby Doctor | v1.0.1 | Android");
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);	
	}

	string MyEscapeURL (string url)
	{
		// EscapeURL encodes a space as +, and this replaces each + with %20 for the mailto link.
		// For example, "a b" becomes "a+b" and then "a%20b".
		return WWW.EscapeURL(url).Replace("+","%20");
	}


    public void rateUs()
    {
		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(-6, gameObject.transform.position.y, 0),"easeType", iTween.EaseType.linear, "time", 0.5f,  
			"oncompletetarget",gameObject));
			PlayerPrefsX.SetBool("RatingDialogs", true);
			// ToString() writes the date in the device's current culture format.
			PlayerPrefs.SetString("RatingDate", System.DateTime.Now.ToString());

			Application.OpenURL("https://play.google.com/store/apps/details?id=com.brivabex.newborn.baby.doctor");
    }
	
	
    public void destroyDialog()
	{
		Destroy(GameObject.Find("RatingDialog"));
	}
}
