/*
 * Runs a spin-the-wheel minigame. Start logs the screen, shows an ad sequence unless ads were
 * removed, and hides the pause button and both marker renderers. The play button restores time and
 * spins "wheel" in an endless loop. The pause button freezes time through timeScale 0 and then
 * tests whether the colliders of "btn_Trans" and "jackpotTrans" overlap. A hit unlocks the blanket
 * and loads scene 3; a miss only logs a loss.
 */
using UnityEngine;

public class SpinWheel: MonoBehaviour
{
	private bool isTouch;

	public SpinWheel()
	{
	}

	private void Start()
	{
		GSSdk.Instance.LogScreen("inside spinwheel");
		// The key defaults to true, so a missing preference counts as ads still enabled.
		if (PlayerPrefsX.GetBool("REMOVEADS_LOCKED", true))
		{
			GSSdk.Instance.ShowSequence(6);
		}
		GameObject.Find("btnPause").renderer.enabled = false;
		GameObject.Find("btnPause").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("jackpotTrans").renderer.enabled = false;
		GameObject.Find("btn_Trans").renderer.enabled = false;
	}

	private void Update()
	{
	}

	public void playBtnPressed()
	{
		Time.timeScale = 1f;
		Debug.Log("play btn pressed");
		GameObject.Find("BUTTON (3)").audio.Play();
		GameObject.Find("btnPause").renderer.enabled = true;
		GameObject.Find("btnPause").GetComponent<tk2dButton>().enabled = true;
		iTween.RotateBy(GameObject.Find("wheel"), iTween.Hash(new object[] { "z", -360f, "speed", 50f, "loopType", iTween.LoopType.loop }));
	}

	public void pauseBtnPressed()
	{
		Debug.Log("pause btn pressed");
		GameObject.Find("BUTTON (3)").audio.Play();
		GameObject.Find("btnPause").renderer.enabled = false;
		GameObject.Find("btnPause").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnPlay").renderer.enabled = true;
		GameObject.Find("btnPlay").GetComponent<tk2dButton>().enabled = true;
		Time.timeScale = 0f;
		// Only a win sets isTouch, so a losing pause can be followed by another spin and check.
		if (!this.isTouch)
		{
			if (GameObject.Find("btn_Trans").collider.bounds.Intersects(GameObject.Find("jackpotTrans").collider.bounds))
			{
				Debug.Log("You Win");
				// timeScale is global and was just set to 0, so it is reset to 1 before the scene
				// changes.
				Time.timeScale = 1f;
				this.isTouch = true;
				Application.LoadLevel(3);
				this.isTouch = true;
				GameManager.Instance.isBlanketUnlocked = true;
				GameManager.Instance.isComingFromMinigame = true;
			}
			else
			{
				Debug.Log("you Lose");
			}
		}
	}
}
