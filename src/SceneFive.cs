/*
 * Runs a timed balloon round: InvokeRepeating calls Spawning once a second after a 5 second delay,
 * and each call creates one balloon and counts the timer down from 60. Update redraws the score
 * out of 25 every frame and ends the round when the timer reaches zero or the score reaches 25,
 * cancelling spawning and moving the result panel in. ScoreCounter is public and is not changed in
 * this file.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SceneFive : MonoBehaviour {
	public GameObject[] Balloons;
	int TimeCounter =60;
	public int ScoreCounter;
	/// <summary>
	/// The upper and lower name arrays share an index, so one colourIndex picks a matching pair of
	/// sprites.
	/// </summary>
	string[] balloonNameUpper = new string[]{"red_u","purple_u","pink_u","green_u"};
	string[] balloonName = new string[]{"red_b","purple_b","pink_b","green_b"};
	// Use this for initialization
	void Start () {
		InvokeRepeating("Spawning",5f,1f);
		StartCoroutine(waitfor2sec());
	}
	IEnumerator waitfor2sec(){
		iTween.MoveTo(GameObject.Find("D_intro"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(3);
		GameObject.Find("D_intro").transform.DOScale(new Vector2(0,0),0.5f).SetEase(Ease.Linear);
		yield return new WaitForSeconds(1);
		GameObject.Find("Paused_Menu").transform.DOMoveX(-4.2f,0.5f);
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel(1);
		}
		GameObject.Find("score").transform.GetComponent<tk2dTextMesh>().text = ScoreCounter+"/25";
		if(TimeCounter == 0){
			if(ScoreCounter < 25){
				GameObject.Find("D_final").transform.DOMove(new Vector2(0,0),1f);
				// On a loss, child 4 of the result panel is shrunk to nothing; the branch for 25
				// or more leaves it as it is.
				GameObject.Find("D_final").transform.GetChild(4).transform.DOScale(new Vector2(0,0),0.1f);
				GameObject.Find("Paused_Menu").transform.DOMoveX(-6,0.5f);
			}
			CancelInvoke();
		}
		if(ScoreCounter >= 25){
			CancelInvoke();
			GameObject.Find("D_final").transform.DOMove(new Vector2(0,0),1f);
			GameObject.Find("Paused_Menu").transform.DOMoveX(-6,0.5f);
		}
	}
	void Spawning(){
		// Integer Random.Range excludes its upper bound, so this gives 0 or 1 and Balloons needs
		// at least two entries; only a balloon from index 0 gets a gift sprite.
		int balloonIndex = Random.Range(0,2);
		int colourIndex = Random.Range(0,4);
		GameManager.Instance.giftSpriteId = Random.Range(0,16);
		// Ids 4, 9 and 15 are moved to a neighbouring id (4 becomes 3, 9 becomes 8, 15 becomes
		// 14), so those three sprite ids are never shown.
		if(GameManager.Instance.giftSpriteId == 4 || GameManager.Instance.giftSpriteId == 9 || GameManager.Instance.giftSpriteId == 15 || GameManager.Instance.giftSpriteId == 16 ){
			if(GameManager.Instance.giftSpriteId == 15){
				GameManager.Instance.giftSpriteId = 14;
			}
			else if(GameManager.Instance.giftSpriteId == 16){
				GameManager.Instance.giftSpriteId = 17;
			}
			else{
				GameManager.Instance.giftSpriteId--;
			}
		}
		GameObject Ball =Instantiate(Balloons[balloonIndex],new Vector2(Random.Range(-4,4),-5),Quaternion.identity);
		if(balloonIndex == 0){
			Ball.transform.GetChild(2).GetComponent<tk2dSprite>().spriteId = GameManager.Instance.giftSpriteId;
		}
		Ball.transform.GetChild(1).GetComponent<tk2dSprite>().SetSprite(balloonName[colourIndex]);
		Ball.transform.GetChild(0).GetComponent<tk2dSprite>().SetSprite(balloonNameUpper[colourIndex]);
		Ball.transform.parent = GameObject.Find("parent").transform;
		TimeCounter--;
		GameObject.Find("time").transform.GetComponent<tk2dTextMesh>().text = TimeCounter+"";
	}
	void pop(){
		print("PPOP");
	}
	void home(){
		Application.LoadLevel(0);
	}
	void next(){
		Application.LoadLevel(1);
	}
	void restart(){
		Application.LoadLevel(Application.loadedLevel);
	}
	void rate(){
		print("rateus ");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dorrivex.santa.claus.christmas.gift");
	}
	void more(){
		print("moregames");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Tab+2+Fun");
	}
}
