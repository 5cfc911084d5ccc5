/*
 * One click first runs the soldier click for the first soldier image, then passes this button to
 * the step handler, in that order.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClick_jiaoCheng_one : MonoBehaviour {

	void Start () {
		Button btn = this.GetComponent<Button>();
		btn.onClick.AddListener(delegate() { 
			C_pan_Soldier.click_soldier (C_Date.Soldier_imgs[0].gameObject);
		}
		); 
		btn.onClick.AddListener(delegate() { 
			C_Client.click_jiaoCheng_one(this.gameObject);
		}
		); 
	}

}
