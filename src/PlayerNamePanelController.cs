/*
 * Takes a player name from the input field and, once it is non-blank, stores it, hides this panel
 * and shows the ending.
 */
using UnityEngine;
using UnityEngine.UI;


public class PlayerNamePanelController : MonoBehaviour {

	public InputField input;
	public Button button;
	public C_Win_New controller_Win;

	void Start () {
	
	}

	void Update () {
	
	}

	public void OnClick(){
		// Whitespace-only input is rejected, but the stored name keeps the untrimmed text.
		if (input.text.Trim ().Length == 0) {
			C_Client.show_littleNews("名字不能为空");
			return;
		}
		C_Date.playerName = input.text;
		this.gameObject.SetActive(false);
		controller_Win.showTheEnd ();
	}
}
