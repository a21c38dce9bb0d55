/*
 * Runs a menu scene. Start clears the shared selection. next and back slide Objects_Container
 * between fixed x stops at 0, -6.41, -12.25 and -18.73. Each *_btn coroutine stores its number in
 * GameManager.Instance.selection, loads the following level and asks DMAD.Instance for an
 * interstitial. Escape loads the previous level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class SceneOne : MonoBehaviour
{

	
	private void Start()
	{
		
		
		// The value stays 0 until one of the *_btn coroutines writes 1, 2, 3 or 4.
		GameManager.Instance.selection = 0; 	
			
		
		
	}

	
	private void Update()
	{
		if (Input.GetKey (KeyCode.Escape)) 
		{
			Application.LoadLevel (Application.loadedLevel-1);
		}
			
	}
		
		
	private void next()
	{
		
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		
		// A step only starts when the container sits exactly on a stop. The tween started here
		// moves it only on later frames, so the later checks miss and one press advances one stop.
		// A press at -18.73 or between stops does nothing.
		if (GameObject.Find("Objects_Container").transform.position.x == 0) 
		{
			
			
			iTween.MoveTo (GameObject.Find("Objects_Container"), iTween.Hash("x", -6.41f, "speed", 50.0f));
			
			
		}
		
		if (GameObject.Find("Objects_Container").transform.position.x == -6.41f) 
		{
			
			
			
			iTween.MoveTo (GameObject.Find("Objects_Container"), iTween.Hash("x", -12.25f , "speed", 50.0f));
			
			
		}
		
		if (GameObject.Find("Objects_Container").transform.position.x == -12.25f) 
		{
			
			
			
			iTween.MoveTo (GameObject.Find("Objects_Container"), iTween.Hash("x", -18.73f, "speed", 50.0f));
			
			
			
		}
				
	}
		
		
	private void back()
	{
			
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		
		// This mirrors next. There is no branch for 0, so pressing back at the first stop does
		// nothing.
		if (GameObject.Find("Objects_Container").transform.position.x == -6.41f) 
		{
			
			
			
			iTween.MoveTo (GameObject.Find("Objects_Container"), iTween.Hash("x", 0f , "speed", 50.0f));
			
			
			
		}
		
		if (GameObject.Find("Objects_Container").transform.position.x == -12.25f) 
		{
			
			iTween.MoveTo (GameObject.Find("Objects_Container"), iTween.Hash("x", -6.41f , "speed", 50.0f));
			
		}
		
		if (GameObject.Find("Objects_Container").transform.position.x == -18.73f) 
		{
			
			iTween.MoveTo (GameObject.Find("Objects_Container"), iTween.Hash("x", -12.25f , "speed", 50.0f));
			
		}

	}
		
	
	IEnumerator brain_btn()
	{
		
		GameObject.Find ("Selection_Sound").GetComponent<AudioSource> ().Play ();

		// The level change waits 0.3 s after the sound starts. heart, lungs and stomach repeat
		// this pattern with 2, 3 and 4.
		yield return new WaitForSeconds (0.3f);
		
		GameManager.Instance.selection = 1; 
		
		Application.LoadLevel(Application.loadedLevel+1);
		
		DMAD.Instance.ShowInterstitial("ads");
		
	}
	
	IEnumerator heart_btn()
	{
		
		GameObject.Find ("Selection_Sound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (0.3f);
		
		GameManager.Instance.selection = 2; 
		
		Application.LoadLevel(Application.loadedLevel+1);
		
		DMAD.Instance.ShowInterstitial("ads");
		
	}

	
	IEnumerator lungs_btn()
	{
		
		GameObject.Find ("Selection_Sound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (0.3f);
		
		GameManager.Instance.selection = 3; 
		
		Application.LoadLevel(Application.loadedLevel+1);
		
		DMAD.Instance.ShowInterstitial("ads");

	}

	
	IEnumerator stomach_btn()
	{
		
		GameObject.Find ("Selection_Sound").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);

		GameManager.Instance.selection = 4; 
		
		Application.LoadLevel(Application.loadedLevel+1);
		
		DMAD.Instance.ShowInterstitial("ads");

	}

}
