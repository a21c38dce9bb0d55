/*
 * Plays a fixed check-up sequence in which each finished step sets up the next. The thermometer,
 * mask, blood-pressure machine, heart checker and injection are moved in, given Drag and
 * ScaleBtnEffect components, and pointed at by an indicator. A public *_drag method, a *_btn
 * coroutine or the end of a counter then advances the sequence. Apart from three counters and
 * heart_line, all state lives in scene objects found by name, so each step relies on the earlier
 * one having placed its objects. head_scanner_btn and next_btn stand outside this chain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SceneThree : MonoBehaviour
{
	/// <summary>
	/// These counters start at 0 with each component and are only increased, by thermameter_wait,
	/// up_wait and low_wait.
	/// </summary>
	private int temperature;
	private int upperBp;
	private int lowerBp;
	
	/// <summary>
	/// Unlike the other objects this one is not found by name, so it must be assigned before
	/// heart_wait toggles it.
	/// </summary>
	public GameObject heart_line;

	
	private IEnumerator Start()
	{
		GameManager.Instance.scene = 0;
		
		yield return new WaitForSeconds(0.5f);
		
		
		
		// DOJump arcs to the point with height 2, one jump and a 0.5 s duration; the Vector2
		// becomes a Vector3 with z 0.
		GameObject.Find("Thermameter").transform.DOJump(new Vector2(0.05f,-3.94f),2f,1,0.5f);
		
		// This wait matches the jump's duration, so the thermometer has landed before it becomes
		// draggable.
		yield return new WaitForSeconds(0.5f);
		
		
		drag(GameObject.Find("Thermameter"));
		
		Scalebuttoneffect(GameObject.Find("Thermameter"));
		
		GameObject.Find("Thermameter_Indication").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		// Making the indicator opaque and looping its move shows where to drag; later steps reuse
		// this pattern.
		iTween.MoveTo (GameObject.Find ("Thermameter_Indication"), iTween.Hash ("x", -0.245f, "y", 2.103f, "looptype", iTween.LoopType.loop));
		
		
	}
	
	public void Scalebuttoneffect(GameObject Givenobject)
		
	{
		
		Givenobject.AddComponent<ScaleBtnEffect> ();
		
	}
	
	
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
		
	{
		
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		
		// Stop runs before ScaleTo because it halts every iTween on the object and would cancel
		// the reset to scale 1, 1.
		iTween.Stop (Givenobject);
		
		iTween.ScaleTo (Givenobject,iTween.Hash("x",1.0f,"y",1.0f));
		
	}
	
	
	public void drag(GameObject Givenobject)
		
	{
		
		Givenobject.AddComponent<Drag> ();
		
	}
	
	
	public void dragdestroy(GameObject Givenobject)
		
	{
		
		Destroy(Givenobject.GetComponent<Drag>());
		
	}

	
	
	
	private void Update()
	{
		if (Input.GetKey (KeyCode.Escape)) 
		{
			Application.LoadLevel (Application.loadedLevel-1);
		}
		
	}
	
	

	
	public void thermameter_drag()
	{
		
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo (GameObject.Find("Thermameter"), iTween.Hash ("x", 0.94f, "y", 1.66f));
		
		StartCoroutine(t_wait());
	}
	
	private IEnumerator t_wait()
	{
		
		yield return new WaitForSeconds(0.5f);
		
		StartCoroutine(thermameter_wait());
	}
	
	
	
	
	/// <summary>
	/// Each pass adds one and schedules the next one 0.05 s later, so the display climbs 1, 2 … 99,
	/// about 5 s in all; a temperature of 99 ends the chain.
	/// </summary>
	private IEnumerator thermameter_wait()
	{
		
		
		++temperature;
		
		GameObject.Find("Text1").GetComponent<tk2dTextMesh>().text = temperature.ToString();
		
		yield return new WaitForSeconds(0.05f);
		
		// The pass that shows 99 takes the else branch. It moves the thermometer out and, 0.5 s
		// apart, brings in the mask with drag, scale effect and indicator.
		if (temperature <= 98) 
		{
			
			// Each pass starts a fresh coroutine instead of looping, and the current one then
			// ends.
			StartCoroutine(thermameter_wait());
			
		} 
			
		else 
			
		{
			
			yield return new WaitForSeconds(0.5f);
			
			
			
			iTween.MoveTo (GameObject.Find("Thermameter"), iTween.Hash ("x", 10.0f));
			
			
			
			yield return new WaitForSeconds(0.5f);
			
			
			
			iTween.MoveTo (GameObject.Find("Mask"), iTween.Hash ("x", 0.0f,"y", -3.94f));
			
			drag(GameObject.Find("Mask"));
			
			Scalebuttoneffect(GameObject.Find("Mask"));
			
			yield return new WaitForSeconds(0.5f);
			
			GameObject.Find("Mask_Indication").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			iTween.MoveTo (GameObject.Find ("Mask_Indication"), iTween.Hash ("x", -0.3065831f, "y", 1.735940f, "looptype", iTween.LoopType.loop));
			
		}
		
	}
	
	
public void mask_drag()
{
		
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo (GameObject.Find("Mask"), iTween.Hash ("x", -0.078f, "y", 0.197f));

		StartCoroutine(mask_wait());
	}
	
	
	/// <summary>
	/// Pumping plays for 2 s before the mask leaves and Bp_Machine arrives. The indicator's
	/// DownArrowEffect is enabled, not added, so it must already be on the object.
	/// </summary>
	private IEnumerator mask_wait()
	{
		
		GameObject.Find("Pumping").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(2.0f);
		
		GameObject.Find("Pumping").GetComponent<AudioSource>().Stop();
		
		iTween.MoveTo (GameObject.Find("Mask"), iTween.Hash ("x", -10.0f,"easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);

		
		iTween.MoveTo (GameObject.Find("Bp_Machine"), iTween.Hash ("x", -2.01f, "y", -3.68f));
		
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find("Bp_Indication").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		
		GameObject.Find("Bp_Indication").GetComponent<DownArrowEffect>().enabled = true;
		
		
	}
	
	
	
	private IEnumerator bp_checker_btn()
	{
		
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		
		// Disabling the pump button here keeps another press from restarting the pump and the
		// counters.
		GameObject.Find("Bp_Pump").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("Bp_Indication").GetComponent<DownArrowEffect>().enabled = false;
		
		GameObject.Find("Bp_Indication").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
		
		GameObject.Find("Bp_Pump").GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find ("Pump_Sound").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds(2.0f);
		
		GameObject.Find ("Pump_Sound").GetComponent<AudioSource> ().Stop ();
		
		GameObject.Find("Bp_Pump").GetComponent<tk2dSpriteAnimator>().Stop();
		
		GameObject.Find("Bp_Pump").GetComponent<tk2dSprite>().SetSprite("bg-checker-1");
		
		// The two counters run side by side. up_wait stops at 130 after 0.03 s steps, about 3.9 s,
		// and low_wait stops at 80 after 0.05 s steps, about 4.0 s. Only low_wait's ending moves
		// the scene on, and it finishes last.
		StartCoroutine(up_wait());
		
		StartCoroutine(low_wait());
	}
	
	
	
	private IEnumerator up_wait()
	{
		
		
		++upperBp;
		
		GameObject.Find("Upper_Bp").GetComponent<tk2dTextMesh>().text = upperBp.ToString();
		
		yield return new WaitForSeconds(0.03f);
		
		if (upperBp <= 129) 
		{

			StartCoroutine(up_wait());
		}
		

		
	}
	
	private IEnumerator low_wait()
	{
		
		
		++lowerBp;
		
		GameObject.Find("Lower_Bp").GetComponent<tk2dTextMesh>().text = lowerBp.ToString();
		
		yield return new WaitForSeconds(0.05f);

		
		if (lowerBp <= 79) 
		{
			
			StartCoroutine(low_wait());
			
			
		} 
			
		else 
			
		{
			
			// Keeps 130/80 on screen for 0.5 s. The heart checker then arrives, and its
			// indicator's existing ScaleBtnEffect is enabled.
			yield return new WaitForSeconds(0.5f);
			
			iTween.MoveTo (GameObject.Find("Bp_Machine"), iTween.Hash ("x", -10.0f));
			
			
			yield return new WaitForSeconds(0.5f);
			
			iTween.MoveTo (GameObject.Find("Heart_Checker"), iTween.Hash ("x", -0.23f, "y", -6.1f));
			
			drag(GameObject.Find("Heart_Checker"));
			
			Scalebuttoneffect(GameObject.Find("Heart_Checker"));
			
			GameObject.Find("Heart_Indication").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			
			GameObject.Find("Heart_Indication").GetComponent<ScaleBtnEffect>().enabled = true;
			
			
		}
		
	}
	
	
	public void heart_checker_drag()
	{
		
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo (GameObject.Find("Heart_Checker"), iTween.Hash ("x", 0.06f, "y", -3.47f));
		
		StartCoroutine(heart_wait());
	}
	
	private IEnumerator heart_wait()
	{
		
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo (GameObject.Find("Heart_Machine"), iTween.Hash ("x", 2.15f, "y", -0.64f));
		
		
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find ("Beat_Checker_Sound").GetComponent<AudioSource> ().Play ();
		
		// The trace is shown four times for 0.5 s with 0.3 s gaps, 2.9 s in all, while the beat
		// sound plays.
		heart_line.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);
		
		heart_line.SetActive(false);
		
		yield return new WaitForSeconds(0.3f);
		
		heart_line.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);
		
		heart_line.SetActive(false);
		
		yield return new WaitForSeconds(0.3f);
		
		heart_line.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);
		
		heart_line.SetActive(false);
		
		yield return new WaitForSeconds(0.3f);
		
		heart_line.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);
		
		heart_line.SetActive(false);

		GameObject.Find ("Beat_Checker_Sound").GetComponent<AudioSource> ().Stop ();

		yield return new WaitForSeconds(0.5f);
		
		
		iTween.MoveTo (GameObject.Find("Heart_Machine"), iTween.Hash ("x", 10.0f));
		
		
		iTween.MoveTo (GameObject.Find("Heart_Checker"), iTween.Hash ("x", -10.0f));
		
		yield return new WaitForSeconds(0.5f);
		
		// Injection and filler jump in together. The background follows 0.5 s later, and only the
		// injection is made draggable; the filler waits for injection_drag.
		GameObject.Find("Injection").transform.DOJump(new Vector2(-1.11f,-3.94f),2f,1,0.5f);
		
		GameObject.Find("Injection_Filler").transform.DOJump(new Vector2(1.34f,-3.85f),2f,1,0.5f);
		
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo (GameObject.Find("Injection_Bg"), iTween.Hash ("x", 0.0f, "y", -0.66f));
		
		drag(GameObject.Find("Injection"));
		
		Scalebuttoneffect(GameObject.Find("Injection"));
		
		GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		iTween.MoveTo (GameObject.Find ("Injection_Indication1"), iTween.Hash ("x", -0.02803892f, "y", -0.1954799f, "looptype", iTween.LoopType.loop));
	}
	
	
	public void injection_drag()
	{
		
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo (GameObject.Find("Injection"), iTween.Hash ("x", -0.6958114f, "y", -0.9183093f));
		
		iTween.RotateTo (GameObject.Find("Injection"), iTween.Hash ("z", -51.116f));
		
		StartCoroutine(injection_wait1());
	}
	
	
	private IEnumerator injection_wait1()
	{
		
		yield return new WaitForSeconds(0.5f);
		
		drag(GameObject.Find("Injection_Filler"));
		
		Scalebuttoneffect(GameObject.Find("Injection_Filler"));
		
		GameObject.Find("Filler_Indication").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		iTween.MoveTo (GameObject.Find ("Filler_Indication"), iTween.Hash ("x", -0.3496149f, "y", 0.007741928f, "looptype", iTween.LoopType.loop));
		
	}
	
	public void injection_filler_drag()
	{
		
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo (GameObject.Find("Injection_Filler"), iTween.Hash ("x", 0.2831252f, "y", -0.08319002f));
		
		iTween.RotateTo (GameObject.Find("Injection_Filler"), iTween.Hash ("z", 130.476f));
		
		// The added button is configured 0.2 s later in filler_wait, which targets Scene_3 and
		// names injection_btn as its press action.
		GameObject.Find("Injection").AddComponent<tk2dButton>();
		
		StartCoroutine(filler_wait());
	}
	
	private IEnumerator filler_wait()
	{
		
		yield return new WaitForSeconds(0.2f);
		
		GameObject.Find("Injection").GetComponent<tk2dButton>().targetObject = GameObject.Find("Scene_3");
		
		GameObject.Find("Injection").GetComponent<tk2dButton>().ActionDown = "injection_btn";
		
		GameObject.Find("Injection_Indication2").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		
		GameObject.Find("Injection_Indication2").GetComponent<DownArrowEffect>().enabled = true;
		
		
	}
	
	
	private IEnumerator injection_btn()
	{
		
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		
		// Disabling the button lets the fill run once. The second indicator is hidden through zero
		// alpha.
		GameObject.Find ("Injection").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find("Injection_Indication2").GetComponent<iTween>().enabled = false;
		
		GameObject.Find("Injection_Indication2").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
		
		iTween.MoveTo (GameObject.Find("Injection"), iTween.Hash ("x", -0.4132739f, "y", -0.680383f));
		
		yield return new WaitForSeconds(0.3f);
		
		GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play();
		
		// The default clip gets 2.5 s before the syringe returns upright and the filler and
		// background leave.
		yield return new WaitForSeconds(2.5f);
		
		iTween.MoveTo (GameObject.Find("Injection"), iTween.Hash ("x", -0.6530918f, "y", -3.864637f));
		
		iTween.RotateTo (GameObject.Find("Injection"), iTween.Hash ("z", 0f));
		
		iTween.MoveTo (GameObject.Find("Injection_Filler"), iTween.Hash ("x", 10f));
		
		iTween.MoveTo (GameObject.Find("Injection_Bg"), iTween.Hash ("x", 10f));
		
		yield return new WaitForSeconds(0.5f);
		
		// Switching on Hand_Collider and making the syringe draggable again prepares its second
		// drag, shown by Injection_Indication3.
		GameObject.Find("Hand_Collider").GetComponent<BoxCollider>().enabled = true;
		
		drag(GameObject.Find("Injection"));
		
		Scalebuttoneffect(GameObject.Find("Injection"));
		
		FindObjectOfType<Drag>().i = 1;
		
		GameObject.Find("Injection_Indication3").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		iTween.MoveTo (GameObject.Find ("Injection_Indication3"), iTween.Hash ("x", -2.213059f, "y", -2.471900f, "looptype", iTween.LoopType.loop));
		
		
	}
		
	
	public void injection_drag_again()
	{
		
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo (GameObject.Find("Injection"), iTween.Hash ("x", -2.08f, "y", -3.29f));
		
		iTween.RotateTo (GameObject.Find("Injection"), iTween.Hash ("z", -40.44f));
		
		StartCoroutine(injection2_wait());
	}
	
	private IEnumerator injection2_wait()
	{
		
		yield return new WaitForSeconds(0.5f);
		
		// Plays the named clip and shows face-2 for 2 s, then restores face-1, plays Hurt and
		// removes the syringe. Moving Next_Button in closes the injection chain.
		GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play("Injection_Losing");
		
		GameObject.Find("Face").GetComponent<tk2dSprite>().SetSprite("face-2");
		
		yield return new WaitForSeconds(2.0f);
		
		GameObject.Find("Face").GetComponent<tk2dSprite>().SetSprite("face-1");
		
		GameObject.Find ("Hurt").GetComponent<AudioSource> ().Play ();
		
		iTween.MoveTo (GameObject.Find("Injection"), iTween.Hash ("x",  -10.0f));
		
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo (GameObject.Find("Next_Button"), iTween.Hash ("x", 2.74f, "y", 3.09f));
		
	}
	
	
	private IEnumerator head_scanner_btn()
	{
		
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		
		// Disabling the button and the scale effect first stops repeat presses. It also resets the
		// scanner to scale 1 before it jumps and grows to 3.2 by 3.5.
		GameObject.Find("Head_Scanner").GetComponent<tk2dButton>().enabled = false;
		
		Scalebuttoneffectdestroy(GameObject.Find("Head_Scanner"));
		
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find("Head_Scanner").transform.DOJump(new Vector2(-0.07f,3.5f),0.5f,1,0.5f);
		
		iTween.ScaleTo (GameObject.Find("Head_Scanner"), iTween.Hash ("x", 3.2f, "y",3.5f));
		
		yield return new WaitForSeconds(2f);
		
		iTween.MoveTo (GameObject.Find("Head_Scanner"), iTween.Hash ("y", 10.0f));
		
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo (GameObject.Find("Next_Button"), iTween.Hash ("x", 2.68f, "y", 2.57f));
		
	}
	
	/// <summary>
	/// This repeats the 0.3 s delayed level change of SceneOne's selection coroutines, without
	/// writing a selection.
	/// </summary>
	private IEnumerator next_btn()
	{
		
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		
		Application.LoadLevel(Application.loadedLevel+1);
		
		DMAD.Instance.ShowInterstitial("ads");
			
	}
	
	

}
