using UnityEngine;
using System.Collections;

/// <summary>
/// Lets the player drag a checkup tool. Dropped on its spot, the tool's drag and pulse end, its hint
/// is hidden and the scene's handler for the tool runs; dropped anywhere else, the step waits.
/// </summary>
public class Drag : MonoBehaviour {
	
	// 1 on the syringe's second use, whose spot is the hand.
	public int i;
	
	bool held;
	
	/// <summary>
	/// The scene's object, the drop spot, the hint and the handler of this tool.
	/// </summary>
	protected virtual string[] Spot () {
		
		switch(name){
		case "Thermameter":
			return new string[]{"Scene_3","Thermameter_Collider","Thermameter_Indication","thermameter_drag"};
		case "Mask":
			return new string[]{"Scene_3","Mask_Collider","Mask_Indication","mask_drag"};
		case "Heart_Checker":
			return new string[]{"Scene_3","Heart_Collider","Heart_Indication","heart_checker_drag"};
		case "Injection_Filler":
			return new string[]{"Scene_3","Filler_Collider","Filler_Indication","injection_filler_drag"};
		}
		if(i == 1){
			return new string[]{"Scene_3","Hand_Collider","Injection_Indication3","injection_drag_again"};
		}
		return new string[]{"Scene_3","Injection_Collider","Injection_Indication1","injection_drag"};
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		
		if (Input.GetMouseButtonDown(0)) 
		{
			RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
			held = hit.collider != null && hit.collider.gameObject == gameObject;
		}
		if(!held){
			return;
		}
		transform.position = touchPos;
		
		if (Input.GetMouseButtonUp(0)) 
		{
			held = false;
			string[] spot = Spot();
			
			foreach(RaycastHit2D hit in Physics2D.RaycastAll(touchPos, Vector2.zero)){
				if(hit.collider.name == spot[1]){
					
					GameObject scene = GameObject.Find(spot[0]);
					scene.SendMessage("dragdestroy",gameObject);
					scene.SendMessage("Scalebuttoneffectdestroy",gameObject);
					GameObject.Find(spot[2]).GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
					scene.SendMessage(spot[3]);
				}
			}
		}
	}
}
