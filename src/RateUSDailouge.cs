using UnityEngine;
using System.Collections;

/// <summary>
/// The rate prompt, held out of view until it is called.
/// </summary>
public class RateUSDailouge : MonoBehaviour {
	
	/// <summary>
	/// Brings the prompt into view, once a rate call has been set in GameManager.
	/// </summary>
	public void ShowCallOut () {
		
		if(GameManager.Instance.b_isRateCall){
			iTween.MoveTo(gameObject,iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.easeOutBack));
		}
	}
}
