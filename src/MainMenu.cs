/*
 * Animates the main menu into place and runs the button actions after a short click sound. Start
 * starts the red_bg flashing loop, then staggers the tray, Medical2, the title and the three
 * buttons into their final positions using iTween moves and DOTween jumps. The play, more and
 * privacy coroutines each play the button sound and wait 0.3 seconds. Then play loads the next
 * scene, while more and privacy open links read from Links_Fun.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MainMenu : MonoBehaviour {
	
	
	/// <summary>
	/// The red flashing repeats only while this is false.
	/// </summary>
	bool bg;
	
	// Use this for initialization
	IEnumerator Start () {
		
		bg = false;
		StartCoroutine(red_bg());
		
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo(GameObject.Find("Tray"),iTween.Hash("x",0f,"y",-4f));
		
		yield return new WaitForSeconds(0.3f);
		
		iTween.MoveTo(GameObject.Find("Medical2"),iTween.Hash("x",-2.83f,"y",1.16f,"easetype",iTween.EaseType.easeOutBack));
		
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Title1").transform.DOJump( new Vector2(0f,2.15f), 2f,1 ,0.5f); 
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Play_Button").transform.DOJump( new Vector2(0f,-2.28f), 2f,1 ,0.5f); 
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("More_Button").transform.DOJump( new Vector2(2.31f,-2.61f), 2f,1 ,0.5f); 
		
		GameObject.Find("Privacy_policy").transform.DOJump( new Vector2(-2.3f,-2.61f), 2f,1 ,0.5f); 
		
	}
	
	IEnumerator red_bg(){
		
		
		// Each pass shows the overlay at 0.35 alpha for 0.4 seconds, then hides it for 0.4
		// seconds, so one flash lasts 0.8 seconds.
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("Red").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.35f);
		
		
		yield return new WaitForSeconds(0.4f);
		
		GameObject.Find("Red").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		
		if(!bg){
			StartCoroutine(red_bg());
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator play_btn(){
		
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(0.3f);
		
		// Loads the scene that follows this one in build order.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	
	IEnumerator more_btn(){
		
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(0.3f);
		
		Application.OpenURL (FindObjectOfType<Links_Fun>().more);
	}
	
	IEnumerator privacy_btn(){
		
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(0.3f);
		
		Application.OpenURL (FindObjectOfType<Links_Fun>().privacy);
		
	}
	
}
