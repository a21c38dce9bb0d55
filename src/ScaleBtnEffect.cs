using UnityEngine;
using System.Collections;

/// <summary>
/// Pulses its object in scale until the scene stops its iTween and removes this.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.1f,"y",1.1f,"looptype",iTween.LoopType.loop));
	}
}
