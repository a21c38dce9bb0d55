using UnityEngine;
using System.Collections;

public class LastScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The flag is set before the rate prompt is shown three seconds later.
		GameManager.Instance.b_isRateCall= true;

		StartCoroutine ("RateUsCall");
	}
	
	IEnumerator RateUsCall()
	{
		yield return new WaitForSeconds (3f);
		
		Object.FindObjectOfType<RateUSDailouge>().ShowCallOut();
		
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
		{
			// GetKey is true on every frame the key is held, and this loads the previous build
			// index.
			Application.LoadLevel(Application.loadedLevel-1);
		}
	}
}
