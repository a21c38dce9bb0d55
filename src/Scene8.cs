/*
 * Runs an end-of-level sequence: after short waits it slides the "Text" object in with iTween,
 * swaps its sprite to "text-2", moves it off upward, then jumps three buttons into a row with
 * DOTween. Each button coroutine plays the shared button sound and waits 0.3 seconds before it
 * loads a scene or opens a store page, so the click is heard first.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class Scene8 : MonoBehaviour {

		IEnumerator Start(){
				yield return new WaitForSeconds(0.5f);
				iTween.MoveTo(GameObject.Find("Text"),iTween.Hash("x",-0.01f,"y",2.89f,"easetype",iTween.EaseType.easeOutBack));
				yield return new WaitForSeconds(1.5f);
				GameObject.Find("Text").GetComponent<tk2dSprite>().SetSprite("text-2");
				yield return new WaitForSeconds(1.5f);
				iTween.MoveTo(GameObject.Find("Text"),iTween.Hash("y",10f));
				yield return new WaitForSeconds(0.5f);
				// All three buttons land on y -3.83 with one jump of height 2 lasting 0.5 seconds,
				// so they arrive together; the middle button keeps the default ease instead of
				// OutBack.
				GameObject.Find("Home_Button").transform.DOJump(new Vector2(-2.37f, -3.83f), 2f, 1, 0.5f, false).SetEase(Ease.OutBack);
				GameObject.Find("Rate_Button").transform.DOJump(new Vector2(0.04f, -3.83f), 2f, 1, 0.5f, false);
				GameObject.Find("Replay_Button").transform.DOJump(new Vector2(2.39f, -3.83f), 2f, 1, 0.5f, false).SetEase(Ease.OutBack);
		}		
		void Update () {
		}
		IEnumerator home_btn(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(0.3f);
				Application.LoadLevel(0);
				DMAD.Instance.ShowInterstitial("ads");
		}
		IEnumerator rate_btn(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(0.3f);
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.dorrivex.lungs.surgery.simulator.real.doctor.hospital.game.surgery.master");
			}
		IEnumerator replay_btn(){
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(0.3f);
				Application.LoadLevel(1);
				DMAD.Instance.ShowInterstitial("ads");
		}
	}
