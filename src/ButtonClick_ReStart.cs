/*
 * Wires this object's Button so each click calls C_Book.click_ReStartGameYES.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick_ReStart : MonoBehaviour {
	// Use this for initialization

	void Start () {
		// Requires a Button on the same GameObject.
		Button btn = GetComponent<Button> ();
		btn.onClick.AddListener (()=>{
			C_Book.click_ReStartGameYES();
		});
	}

}
