/*
 * Pops a balloon when it is clicked, and removes it once it floats out of view. Clicking a balloon
 * tagged balloon or empty plays the shared particle burst and pop sound. A balloon tagged balloon
 * also sends a copy of its gift sprite flying to the score and raises the SceneFive score, up to
 * 25.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class DestroyBallon : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Runs the height check after one second and then once a second, not every frame.
		InvokeRepeating ("checkBalloonPosition", 1f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonDown(0)) 
		{  
			
			// The z value is dropped when the world point is assigned to a Vector2.
			Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			// A ray with zero direction only reports a collider lying under the point itself.
			RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
			// Only the balloon whose collider was hit acts on the click.
			if (hit.collider != null && hit.collider.gameObject == gameObject)
			{
				print (hit.collider.name);
				
				if(gameObject.transform.tag == "balloon")
				{
					
					print("gift");
					
					
					
					GameObject.Find("balloonParticle").transform.position =new Vector2(gameObject.transform.position.x,gameObject.transform.position.y+0.5f);
					GameObject.Find("balloonParticle").GetComponent<ParticleSystem>().Play();
					
					
					// The gift is a clone of the scene object named gift_new, placed 0.5 above the
					// balloon's centre, at the same spot as the burst.
					GameObject gift = Instantiate(GameObject.Find("gift_new"),new Vector2(gameObject.transform.position.x,gameObject.transform.position.y+0.5f), Quaternion.identity);
					// Copies the sprite from the balloon's third child, so the gift matches what
					// that balloon carried.
					gift.transform.GetComponent<tk2dSprite>().SetSprite(gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().CurrentSprite.name);
					
					print (gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().CurrentSprite.name);
					
					gift.transform.DOMove(GameObject.Find("score").transform.position,0.5f,false) 
						;
					gift.transform.DOScale(new Vector2(0f,0f),0.5f);
					// Destroy takes effect at the end of the frame, so the score and sound lines
					// below still run.
					Destroy(gameObject);
					
					// Increment, then clamp: 24 becomes 25, and any value above 25 is set back to
					// 25.
					if(FindObjectOfType<SceneFive>().ScoreCounter <25)
					{
						FindObjectOfType<SceneFive>().ScoreCounter ++;
					}
					
					if(FindObjectOfType<SceneFive>().ScoreCounter >25)
					{
						FindObjectOfType<SceneFive>().ScoreCounter =25; 
					}
					

					
					GameObject.Find("s_pop").GetComponent<AudioSource>().Play();
				}
				
				
				if(hit.collider.tag == "empty")
				{
					print("empty");
					
					GameObject.Find("balloonParticle").transform.position =new Vector2(gameObject.transform.position.x,gameObject.transform.position.y+0.5f);
					GameObject.Find("balloonParticle").GetComponent<ParticleSystem>().Play();
					Destroy(gameObject);
					GameObject.Find("s_pop").GetComponent<AudioSource>().Play();
				}
			}
			
		}
	} 
	
	
	IEnumerator wait(){
		yield return new WaitForSeconds(1);
		
	}
	/// <summary>
	/// InvokeRepeating calls this by its name string, so renaming it stops the check.
	/// </summary>
	private void checkBalloonPosition(){
		// Balloons spawn at y -5, just below the bottom; above y 5 they have left the top of the screen.
		if (transform.position.y > 5f)
		{
			Destroy(gameObject);
		}
	}
}
