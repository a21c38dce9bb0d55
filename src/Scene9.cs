/*
 * Drives an X-ray step: after half a second it shows the indicator and loops its move toward the
 * target spot, then makes the machine draggable with Drag5 and pulsing with ScaleBtnEffect.
 * x_ray_drag snaps the machine into place with a sound and starts x_ray_wait, which bumps the
 * machine's scale to 1.1 and back, reveals the X-ray image and the report, and finally brings in
 * the next button. The add and destroy helpers work in pairs, one pair per component.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class Scene9 : MonoBehaviour {

		IEnumerator Start(){
				yield return new WaitForSeconds(0.5f);
				// Full white with alpha 1 shows the sprite with no tint.
				GameObject.Find("X_Ray_Indication").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
				iTween.MoveTo(GameObject.Find("X_Ray_Indication"),iTween.Hash ("x", 0.5895816f, "y", -3.064035f, "looptype", iTween.LoopType.loop));
				drag(GameObject.Find("X_Ray_Machine"));
				Scalebuttoneffect(GameObject.Find("X_Ray_Machine"));
		}

		void Update(){
				
		}
		public void Scalebuttoneffect(GameObject Givenobject){
				Givenobject.AddComponent<ScaleBtnEffect>();
		}
		public void Scalebuttoneffectdestroy(GameObject Givenobject){
				Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
				// Stopping iTween first cancels any tween still running on the object, so the
				// scale back to 1 is not overridden by the pulse.
				iTween.Stop(Givenobject);
				iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f, "y", 1f));
		}
		public void drag(GameObject Givenobject){
				Givenobject.AddComponent<Drag5>();
		}
		public void dragdestroy(GameObject Givenobject){
				Destroy(Givenobject.GetComponent<Drag5>());
		}
		public void x_ray_drag(){
				GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("X_Ray_Machine"),iTween.Hash("x",-0.11f,"y",-3.09f));
				StartCoroutine(x_ray_wait());
		}
		IEnumerator x_ray_wait(){
				yield return new WaitForSeconds(0.5f);
				iTween.ScaleTo(GameObject.Find("X_Ray_Machine"),iTween.Hash("x",1.1f,"y",1.1f));
				yield return new WaitForSeconds(0.3f);
				iTween.ScaleTo(GameObject.Find("X_Ray_Machine"),iTween.Hash("x",1f,"y",1f));
				yield return new WaitForSeconds(0.2f);
				GameObject.Find("X_Ray").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
				yield return new WaitForSeconds(1f);
				iTween.ScaleTo(GameObject.Find("Report"),iTween.Hash("x",1f,"y",1f));
				yield return new WaitForSeconds(1f);
				iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.64f,"y",3.03f));		
		}
		IEnumerator next_btn(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(0.3f);
				// Loads the scene that follows the current one in build order.
				Application.LoadLevel(Application.loadedLevel+1);
		}
}
