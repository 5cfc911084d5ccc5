/*
 * On each click of this GameObject's Button, calls TheTopSliderControl, then passes the GameObject
 * to C_Client.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class ButtonClick_jiaoCheng_three : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Button button = GetComponent<Button> ();

		button.onClick.AddListener (delegate() {
			TheTopSliderControl.OnButtonClick_guyong();
		});

		// This listener is added second, so it runs after the slider call on every click.
		button.onClick.AddListener (delegate() {
			C_Client.click_jiaoCheng_three(gameObject);
		});

	}
}
