using UnityEngine;
using System.Collections;

/// <summary>
/// Drag of the X-ray machine and the medicine, the same way as Drag for the checkup tools.
/// </summary>
public class Drag5 : Drag {
	
	protected override string[] Spot () {
		
		if(name == "X_Ray_Machine"){
			return new string[]{"Scene_9","X_Ray_Collider","X_Ray_Indication","x_ray_drag"};
		}
		return new string[]{"Scene_10","Medicine_Collider","Medicine_Indication","medicine_drag"};
	}
}
