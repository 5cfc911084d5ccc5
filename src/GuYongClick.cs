/*
 * Forwards clicks on this button to C_pan_GuYong.click_GuYong, passing the button's own
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuYongClick : MonoBehaviour {

	void Start () {
		Button btn = this.GetComponent<Button>(); 
		btn.onClick.AddListener(delegate() { 
			C_pan_GuYong.click_GuYong(this.gameObject);
		}); 
	}

}
