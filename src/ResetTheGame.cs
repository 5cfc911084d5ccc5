/*
 * Wipes all PlayerPrefs data and turns off saving for this run.
 */
using UnityEngine;

public class ResetTheGame : MonoBehaviour {

	public void click_ResetTheGame () {
		PlayerPrefs.DeleteAll ();
		C_Date.ifCanSave = 0;//本次运行不再存档，下次启动即为首次启动
	}
}
