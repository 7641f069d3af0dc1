/*
 * Builds the closing screen from the choices held in the GameManager singleton. Start hides every
 * outfit sprite, toy sprite, the replay dialog and its dimming sheet. It then re-enables only what
 * the player picked, shows an interstitial unless ads were removed, and starts the rating-dialog
 * coroutine. The replay button opens a modal confirm dialog by disabling the four main buttons,
 * and replayYes and replayNo close it and turn those buttons back on. Leaving through home or
 * replay-yes first clears the selections, because the singleton keeps its values across
 * Application.LoadLevel and the next round would otherwise start with this round's choices.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Every element this class touches is looked up by name with GameObject.Find. Each name used here
/// must match an active object in the scene, or the following .renderer or GetComponent access
/// throws a NullReferenceException.
/// </summary>
public class FinalScene : MonoBehaviour
{
    // Use this for initialization

    void Start()
    {

        Debug.Log("in finaaaaaaal scene");
        GSSdk.Instance.LogScreen("inside finalscene");
        // GetBool is given true as its fallback, so a player who never stored this key sees
        // interstitial 7; only a stored false skips it.
        if (PlayerPrefsX.GetBool("REMOVEADS_LOCKED", true))
            GSSdk.Instance.ShowSequence(7); //show interstitial 7
			
        // Everything is hidden first so that the show methods below start from a blank state.
        // Without this, sprites for items that were not chosen would stay visible, since the show
        // methods only ever enable renderers and never disable them.
        GameObject.Find("dress").renderer.enabled = false;
        GameObject.Find("toybear").renderer.enabled = false;
        GameObject.Find("toyMonkey").renderer.enabled = false;
        GameObject.Find("monkeyanim").renderer.enabled = false;
        GameObject.Find("toyrattle").renderer.enabled = false;
        GameObject.Find("toyCopter").renderer.enabled = false;
        GameObject.Find("toyParashoot").renderer.enabled = false;
        GameObject.Find("toyDrum").renderer.enabled = false;
        GameObject.Find("sticks").renderer.enabled = false;
        GameObject.Find("toyHen").renderer.enabled = false;
        GameObject.Find("bow").renderer.enabled = false;
        GameObject.Find("teether").renderer.enabled = false;
        GameObject.Find("replayDialog").renderer.enabled = false;
        GameObject.Find("noBtn").renderer.enabled = false;
        GameObject.Find("yesBtn").renderer.enabled = false;
        // Hiding the renderer alone leaves the tk2dButton active, so the invisible yes and no
        // buttons would still respond to taps. Their components stay off until replayBtnPressed
        // opens the dialog.
        GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
        // The black sheet dims the scene behind the replay dialog and is shown only while that
        // dialog is open.
        GameObject.Find("blackSheet").renderer.enabled = false;
        // These must run after the hiding above; each one enables the renderers for its own
        // category and leaves unselected items hidden.
        showDress();
        showToys();
        showBow();
        showTeether();
        // Runs as a coroutine so the one-second wait inside it does not hold up Start.
        StartCoroutine(ShowRateUsDialog());
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Slides the object named RatingDialog to the world origin one second after the scene starts,
    /// with a bouncing ease that lasts one second. This happens only when the stored RatingDialogs
    /// flag reads false; otherwise the dialog stays where the scene placed it.
    /// </summary>
    IEnumerator ShowRateUsDialog()
    {
        if (!PlayerPrefsX.GetBool("RatingDialogs"))
        {
            yield return new WaitForSeconds(1);
            iTween.MoveTo(GameObject.Find("RatingDialog"), iTween.Hash("position", Vector3.zero, "easeType", iTween.EaseType.easeOutBounce, "time", 1.0f, "oncompletetarget", gameObject));
        }
        // Set on every run of the coroutine, either after the tween starts or straight away when
        // the dialog is skipped.
        PlayerPrefsX.SetBool("isRatingFirstTime", true);
    }

    // event called when home button is pressed
    public void homeBtnPressed()
    {
        Debug.Log("homeBtnPressed");
        // Selections are cleared before the load because GameManager is a plain static singleton,
        // not a scene object, so its values survive Application.LoadLevel.
        resetAllValues();
        // Build index 0 is the scene loaded for home; replayYes loads index 1 instead.
        Application.LoadLevel(0);
    }

    // this method will set the selected values back to their defaults
    public void resetAllValues()
    {
        // Resets exactly the fields that showDress, showToys, showBow and showTeether read. The
        // three indexes go to zero, which those switches treat as nothing chosen, and the seven
        // toy flags go to false.
        GameManager.Instance.selectedDress = 0;
        GameManager.Instance.isMonkeyToySeleceted = false;
        GameManager.Instance.isBearToySelected = false;
        GameManager.Instance.isDrumToySelected = false;
        GameManager.Instance.isParashootToySelected = false;
        GameManager.Instance.isHenToySelected = false;
        GameManager.Instance.isRattleToySelected = false;
        GameManager.Instance.isCopterToySelected = false;
        GameManager.Instance.selectedBow = 0;
        GameManager.Instance.selectedTeether = 0;
    }
    // event called when replay button is pressed
    public void replayBtnPressed()
    {
        // Opens the replay confirmation as a modal. The sheet and dialog appear, and the four main
        // buttons are disabled so nothing behind the dialog can be pressed until yes or no is
        // chosen.
        Debug.Log("replayBtnPressed");
        GameObject.Find("blackSheet").renderer.enabled = true;
        GameObject.Find("Btn_camera").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Btn_facebook").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Btn_Home").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Btn_replay").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("replayDialog").renderer.enabled = true;
        GameObject.Find("noBtn").renderer.enabled = true;
        GameObject.Find("yesBtn").renderer.enabled = true;
        // PunchScale briefly grows the dialog by 0.3 on x and y and springs it back over one
        // second, as an entrance effect.
        iTween.PunchScale(GameObject.Find("replayDialog"), iTween.Hash("x", 0.3, "y", 0.3, "time", 1, "oncompletetarget", gameObject));
        GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = true;
        // The object named BUTTON (1) 1 carries the click sound; it needs an AudioSource, or the
        // audio access throws.
        GameObject.Find("BUTTON (1) 1").audio.Play();
    }

    // event called when the restart yes is pressed
    void replayYes()
    {
        // Undoes every change replayBtnPressed made. The dialog buttons are disabled and hidden,
        // the dialog and sheet are hidden, and the main buttons are re-enabled, all before the
        // reset and reload.
        GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("noBtn").renderer.enabled = false;
        GameObject.Find("yesBtn").renderer.enabled = false;
        GameObject.Find("replayDialog").renderer.enabled = false;
        GameObject.Find("Btn_camera").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Btn_facebook").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Btn_Home").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Btn_replay").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("blackSheet").renderer.enabled = false;
        GameObject.Find("BUTTON (1) 1").audio.Play();
        resetAllValues();
        // Build index 1 restarts the play sequence rather than going home. The reset above makes
        // that round start with no dress, toys, bow or teether chosen.
        Application.LoadLevel(1);
    }

    // this event is called when restart NO event is called
    void replayNo()
    {
        // Does the same close-up as replayYes, but the scene stays loaded and the selections are
        // kept, so the chosen outfit and toys remain on screen.
        GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("noBtn").renderer.enabled = false;
        GameObject.Find("yesBtn").renderer.enabled = false;
        GameObject.Find("replayDialog").renderer.enabled = false;
        GameObject.Find("Btn_camera").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Btn_facebook").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Btn_Home").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Btn_replay").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("blackSheet").renderer.enabled = false;
        GameObject.Find("BUTTON (1) 1").audio.Play();
    }


    // show the selectedTeether
    void showTeether()
    {
        // Maps the index to sprite names teether1 to teether5; for example, selectedTeether 3
        // shows "teether3". A value of 0, or anything above 5, falls to default, and the teether
        // stays hidden as Start left it.
        switch (GameManager.Instance.selectedTeether)
        {
            case 1:
                GameObject.Find("teether").renderer.enabled = true;
                GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether1");
                break;
            case 2:
                GameObject.Find("teether").renderer.enabled = true;
                GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether2");
                break;
            case 3:
                GameObject.Find("teether").renderer.enabled = true;
                GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether3");
                break;
            case 4:
                GameObject.Find("teether").renderer.enabled = true;
                GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether4");
                break;
            case 5:
                GameObject.Find("teether").renderer.enabled = true;
                GameObject.Find("teether").GetComponent<tk2dSprite>().SetSprite("teether5");
                break;
            default:
                break;
        }
    }

    // show the selected bow
    void showBow()
    {

        // Follows the same pattern with twelve cases: selectedBow 7 enables the bow renderer and
        // sets sprite "bow7". A value of 0, a negative value or anything past 12 leaves the bow
        // hidden.
        switch (GameManager.Instance.selectedBow)
        {
            case 1:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow1");
                break;
            case 2:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow2");
                break;
            case 3:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow3");
                break;
            case 4:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow4");
                break;
            case 5:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow5");
                break;
            case 6:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow6");
                break;
            case 7:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow7");
                break;
            case 8:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow8");
                break;
            case 9:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow9");
                break;
            case 10:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow10");
                break;
            case 11:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow11");
                break;
            case 12:
                GameObject.Find("bow").renderer.enabled = true;
                GameObject.Find("bow").GetComponent<tk2dSprite>().SetSprite("bow12");
                break;
            default:
                break;
        }
    }

    // show the selectedToys
    void showToys()
    {

        // Each toy flag is checked on its own, so any combination of toys can be shown at once.
        // The monkey enables two objects, its toy and monkeyanim, and the drum enables its sticks
        // alongside it.
        if (GameManager.Instance.isMonkeyToySeleceted)
        {
            GameObject.Find("toyMonkey").renderer.enabled = true;
            GameObject.Find("monkeyanim").renderer.enabled = true;
        }
        if (GameManager.Instance.isBearToySelected)
        {
            GameObject.Find("toybear").renderer.enabled = true;
        }
        if (GameManager.Instance.isDrumToySelected)
        {
            GameObject.Find("toyDrum").renderer.enabled = true;
            GameObject.Find("sticks").renderer.enabled = true;
        }
        if (GameManager.Instance.isParashootToySelected)
        {
            GameObject.Find("toyParashoot").renderer.enabled = true;
        }
        if (GameManager.Instance.isHenToySelected)
        {
            GameObject.Find("toyHen").renderer.enabled = true;
        }
        if (GameManager.Instance.isRattleToySelected)
        {
            GameObject.Find("toyrattle").renderer.enabled = true;
        }
        if (GameManager.Instance.isCopterToySelected)
        {
            GameObject.Find("toyCopter").renderer.enabled = true;
        }
    }

    // show the selectedDress
    void showDress()
    {
        Debug.Log("in finaaaaaaal scene");
        // selectedDress 0 means no dress, so that case only logs. Cases 1 to 12 pick sprites
        // cloth1 to cloth12; for example, 4 shows "cloth4". Only cases 0 to 3 write the index to
        // the log, and out-of-range values leave the dress hidden.
        switch (GameManager.Instance.selectedDress)
        {
            case 0:
                Debug.Log("switch Case number:" + GameManager.Instance.selectedDress);
                break;
            case 1:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth1");
                Debug.Log("switch Case number:" + GameManager.Instance.selectedDress);
                break;
            case 2:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth2");
                Debug.Log("switch Case number:" + GameManager.Instance.selectedDress);
                break;
            case 3:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth3");
                Debug.Log("switch Case number:" + GameManager.Instance.selectedDress);
                break;
            case 4:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth4");
                break;
            case 5:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth5");
                break;
            case 6:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth6");
                break;
            case 7:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth7");
                break;
            case 8:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth8");
                break;
            case 9:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth9");
                break;
            case 10:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth10");
                break;
            case 11:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth11");
                break;
            case 12:
                GameObject.Find("dress").renderer.enabled = true;
                GameObject.Find("dress").GetComponent<tk2dSprite>().SetSprite("cloth12");
                break;
            default:
                break;
        }
    }
}
