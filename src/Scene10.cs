/*
 * Runs one drag step. After half a second it shows a looping hint and makes Medicine3 draggable
 * and pulsing by adding Drag5 and ScaleBtnEffect. When medicine_drag runs, Medicine3 is moved into
 * place, shrunk to 0.2 and faded out, and then Next_Button slides in. next_btn loads the following
 * scene.
 */
using UnityEngine;
using System.Collections;

public class Scene10 : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find("Medicine_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);

		// The loop type makes the hint jump back to its start each time it reaches the target.
		iTween.MoveTo(GameObject.Find("Medicine_Indication"),iTween.Hash("x",-0.3200909f,"y",0.222333f,"looptype",iTween.LoopType.loop)); 
		
		drag(GameObject.Find("Medicine3"));
		Scalebuttoneffect(GameObject.Find("Medicine3"));

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Scalebuttoneffect(GameObject Givenobject){
		
		Givenobject.AddComponent<ScaleBtnEffect>();
		
	}
	
	public void Scalebuttoneffectdestroy(GameObject Givenobject){
		// Stopping tweens and scaling back to 1 keeps the object from staying at whatever size the
		// pulse left it.
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject,iTween.Hash("x",1f,"y",1f));
		
		
	}
	public void drag(GameObject Givenobject){
		
		Givenobject.AddComponent<Drag5>();
		
		
	}
	public void dragdestroy(GameObject Givenobject){
		Destroy(Givenobject.GetComponent<Drag5>());
	}
	
	
	public void medicine_drag(){
		
		
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Medicine3"),iTween.Hash( "x",-0.01f,"y",-0.15f));
		iTween.ScaleTo(GameObject.Find("Medicine3"),iTween.Hash( "x",0.2f,"y",0.2f));
		
		StartCoroutine(medicine_wait());
	}
	
	
	IEnumerator medicine_wait(){
		yield return new WaitForSeconds(0.5f);
		// Hides Medicine3 by setting its alpha to zero instead of destroying it.
		GameObject.Find("Medicine3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		
		yield return new WaitForSeconds(0.3f);
		// Brings the next button into view only after the medicine has faded out.
		iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.64f,"y",3f));
	}
	
	IEnumerator next_btn(){
		
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(0.3f);
		
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
}
