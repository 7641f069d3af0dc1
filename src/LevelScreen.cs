/*
 * Drives the level-select screen as a chain of iTween tweens on the ambulanceMovingUp object.
 * Start picks an opening move from GameManager.Instance.goToScene. Each tween's oncomplete then
 * names the next method on this object, until a load method opens the scene and stops the siren.
 * turnRight and turnLeft are shared by several routes and read goToScene again to choose what
 * follows, so that value must not change while a chain runs. Routes 1, 2, 3 and 4 load scene
 * indices 1, 3, 5 and 7, and because callbacks are found by name, renaming any of these public
 * methods breaks its chain.
 */
using UnityEngine;
public class LevelScreen : MonoBehaviour
	{
	
	
	// Use this for initialization
	void Start ()
		{
		// All four highlight labels start hidden. Each route's stop step lights its own label, and
		// route 2 also hides level2Text at that point.
		GameObject.Find ("level2Text").renderer.enabled = true;
		GameObject.Find ("level2TextLight").renderer.enabled = false;
		GameObject.Find ("level3TextLight").renderer.enabled = false;
		GameObject.Find ("level4TextLight").renderer.enabled = false;
		GameObject.Find ("level1TextLight").renderer.enabled = false;
		GameObject.Find ("AMBULANCE SIREN").audio.Play ();
		// For values other than 1 to 4 no tween starts, so the ambulance stays still and no scene
		// loads, though the logging and ad calls below still run.
		if (GameManager.Instance.goToScene==1) {
			goToLevel1();
		} 
		if (GameManager.Instance.goToScene==2) {
				
				goToLevel2();
		
			} else if(GameManager.Instance.goToScene==3)
			{
				goToLevel3();
			}
			
			else if(GameManager.Instance.goToScene==4)
			{
				goToLevel4();
			}
		GSSdk.Instance.LogScreen ("inside level screen");
		// A missing REMOVEADS_LOCKED key counts as locked, so the ad sequence shows until the key
		// is stored as false.
		if (PlayerPrefsX.GetBool ("REMOVEADS_LOCKED", true)) {
			GSSdk.Instance.ShowSequence (1);
		}	
	}
	
	// Update is called once per frame
	void Update ()
		{
	
		}
	
	/// <summary>
	/// Route 1 has no opening move and turns at once. turnRight case 1 then hands on to reachLevel1
	/// and loadLevel1.
	/// </summary>
	public void goToLevel1(){
	
		turnRight();
		

	}
	
	public void reachLevel1(){
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", -0.3518864, "y", -4.650661, "time", 0.4f, "oncomplete", "loadLevel1","oncompletetarget",gameObject));
		GameObject.Find ("level1TextLight").renderer.enabled = true;
	
	}
	public void loadLevel1(){
		GameObject.Find ("AMBULANCE SIREN").audio.Stop ();
		Application.LoadLevel (1);
	}
	
	/// <summary>
	/// Route 2 runs this move, then turnRight case 2, reachLevel2, turnLeft case 2 and
	/// stopAtLevel2, and ends in loadLevel2.
	/// </summary>
	public void goToLevel2(){
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", -1.733808, "y", -4.244123, "time", 1f, "oncomplete", "turnRight","oncompletetarget",gameObject));
	
	}
	
	/// <summary>
	/// Every case rotates to y 174.91 over 0.5 s, and the cases differ only in the callback. For
	/// route 3 this is the last turn and it leads to the stop; for the other routes a further move
	/// follows.
	/// </summary>
	public void turnRight(){
		switch (GameManager.Instance.goToScene) {
		case 1:
			
			iTween.RotateTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("y", 174.91, "time", 0.5f, "oncomplete", "reachLevel1","oncompletetarget",gameObject));
            break;
		case 2:
			Debug.Log ("case2");
			iTween.RotateTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("y", 174.91, "time", 0.5f, "oncomplete", "reachLevel2","oncompletetarget",gameObject));
			break;
		case 3:
			Debug.Log ("case3");
			iTween.RotateTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("y", 174.91, "time", 0.5f, "oncomplete", "stopAtLevel3","oncompletetarget",gameObject));
			
			break;
		case 4:
			Debug.Log ("case4");
			iTween.RotateTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("y", 174.91, "time", 0.5f, "oncomplete", "reachLevel4","oncompletetarget",gameObject));
			break;
		}
		
		
	
	}
	public void reachLevel2(){
		
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", -0.7807703, "y", -3.529344, "time", 1.5f, "oncomplete", "turnLeft","oncompletetarget",gameObject));

	}
	
	/// <summary>
	/// Rotates to y 366.87, 6.87 degrees past a full turn. There is no case 1 because route 1 never
	/// turns left.
	/// </summary>
	public void turnLeft(){
		switch (GameManager.Instance.goToScene) {
		case 2:
			GameObject.Find ("level2TextLight").renderer.enabled=true;
			GameObject.Find ("level2Text").renderer.enabled=false;
			iTween.RotateTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("y", 366.87, "time", 0.5f, "oncomplete", "stopAtLevel2","oncompletetarget",gameObject));
			break;
		case 3:
	
			iTween.RotateTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("y", 366.87, "time", 0.5f, "oncomplete", "reachLevel3","oncompletetarget",gameObject));
			
			break;
		case 4:
	
			iTween.RotateTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("y", 366.87, "time", 0.5f, "oncomplete", "stopAtLevel4","oncompletetarget",gameObject));
			break;
		}
	
		
		 
	}
	
	public void stopAtLevel2(){
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", -1.092341, "y", -3.291085, "time", 0.5f, "oncomplete", "loadLevel2","oncompletetarget",gameObject));
	}
	
	public void loadLevel2(){
		
			GameObject.Find ("AMBULANCE SIREN").audio.Stop ();
			// Route 2 loads scene index 3, not 2, following the 1, 3, 5, 7 pattern of the four
			// routes.
			Application.LoadLevel (3);
		
		
	}
	
	public void goToLevel3(){
		// Route 3 first turns the ambulance 174 degrees at once, then moves. turnLeft case 3,
		// reachLevel3 and turnRight case 3 lead on to stopAtLevel3.
		GameObject.Find("ambulanceMovingUp").transform.Rotate(0,174.0f,0);
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", 2.300099, "y", -1.566026, "time", 1.5f, "oncomplete", "turnLeft","oncompletetarget",gameObject));
		

	}
	
	public void reachLevel3(){
		Debug.Log ("reachLevel3");
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", 1.095568, "y", -0.7771912, "time", 1.5f, "oncomplete", "turnRight","oncompletetarget",gameObject));
	
	}
	
	public void stopAtLevel3(){
		Debug.Log ("stop at Level3");
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", 1.592963, "y", -0.5022238, "time", 1.5f, "oncomplete", "loadLevel3","oncompletetarget",gameObject));
		GameObject.Find ("level3TextLight").renderer.enabled = true;
	}
	
	public void loadLevel3(){
		GameObject.Find ("AMBULANCE SIREN").audio.Stop ();
		Application.LoadLevel (5);
	}	
	
	
	public void goToLevel4(){
		
		// Route 4 puts the ambulance at a fixed start point, with z set to 0 by the Vector2
		// conversion. It then runs turnRight, reachLevel4, turnLeft and stopAtLevel4.
		GameObject.Find("ambulanceMovingUp").transform.position= new Vector2(1.06467f,-0.7410733f);
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", -1.145933, "y", 0.6564344, "time", 1.5f, "oncomplete", "turnRight","oncompletetarget",gameObject));
		

	}
	
	public void reachLevel4(){
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", 0.1359543, "y",1.729815, "time", 1.5f, "oncomplete", "turnLeft","oncompletetarget",gameObject));
	}
	
	public void stopAtLevel4(){
		GameObject.Find ("level4TextLight").renderer.enabled = true;
		iTween.MoveTo (GameObject.Find ("ambulanceMovingUp"), iTween.Hash ("x", -0.3529686,"y",2.167617, "time",1.5f,"oncomplete","loadLevel4","oncompletetarget",gameObject));
			
	}
	
	public void loadLevel4(){
		Application.LoadLevel(7);
		GameObject.Find ("AMBULANCE SIREN").audio.Stop ();
}
}
