/*
 * Waits one second through Timer, then loads the scene named Scene_Main.
 */
using UnityEngine;

public class SceneNullUse : MonoBehaviour {

	void Start () {
	
		Timer.Wait(1, delegate()
		           { 
			Application.LoadLevel ("Scene_Main");
            
		});
	}
}
