using UnityEngine;
using System.Collections;

/// <summary>
/// The main menu's two links, set in the scene.
/// </summary>
public class Links_Fun : MonoBehaviour {
	
	// The developer's page of the store, as SceneFive's more button opens it.
	public string more = "https://play.google.com/store/apps/developer?id=Tab+2+Fun";
	
	// A placeholder: the game's privacy policy page is not in this code.
	public string privacy = "https://example.com/privacy-policy";
}
