using UnityEngine;
using System.Collections;

/// <summary>
/// Game state shared by the scenes: one instance for the whole run, kept across level loads.
/// </summary>
public class GameManager {
	
	public static GameManager Instance = new GameManager();
	
	// The organ chosen on the selection screen, 1 to 4; 0 before a choice.
	public int selection;
	
	public int scene;
	
	// Sprite id of the next balloon's gift.
	public int giftSpriteId;
	
	// Set before the rate prompt is asked for; only then does it show.
	public bool b_isRateCall;
}
