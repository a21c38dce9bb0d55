using UnityEngine;
using System.Collections;

/// <summary>
/// Moves its arrow down and back again and again, with an iTween on its own object.
/// </summary>
public class DownArrowEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		iTween.MoveTo(gameObject,iTween.Hash("y",transform.position.y-0.5f,"looptype",iTween.LoopType.loop));
	}
}
