/*
 * Syncs player progress with a remote JSON store over HTTP, keyed by the device's unique
 * identifier. Start runs two coroutine chains. One fetches the whole record once and then loads
 * each field in a fixed sequence. The other writes every field every five seconds, but only after
 * isLoadEnd is set. Each save sends one value as its own request, and each load reads one field
 * path with GET. The soldier lists are written with a fixed first entry and soldier data from
 * index 1, and loads skip index 0 of every list.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using LitJson;

public class C_SaveAndLoad : MonoBehaviour {
	/// <summary>
	/// Last JSON text sent for each field; it is rebuilt from C_Date on every save.
	/// </summary>
	string json_whichHaveGuYong;
	string json_howATKLv;
	string json_howAttCDLv;
	string json_howATK;
	string json_howAttCD;
	
	/// <summary>
	/// Raw text and parsed lists from the latest load, held between the fetch and the apply step of
	/// each load coroutine.
	/// </summary>
	string json_whichHaveGuYong_load;
	string json_howATKLv_load;
	string json_howAttCDLv_load;
	string json_howATK_load;
	string json_howAttCD_load;
	List<int> list_whichHaveGuYong_load = new List<int> ();
	List<int> list_howATKLv_load = new List<int> ();
	List<int> list_howAttCDLv_load = new List<int> ();
	List<long> list_howATK_load = new List<long> ();
	List<double> list_howAttCD_load = new List<double> ();
	bool isLoadEnd = false;//读档完成前不存档，免得默认值覆盖服务器上的存档

	void Start () {
		StartCoroutine (timeToSave ());
		StartCoroutine (timeToLoad ());
	}

	//load
	IEnumerator timeToLoad(){
		// Loading begins after a 0.01 s wait, so never in the same frame as Start.
		yield return new WaitForSeconds(0.01f);
		StartCoroutine (toLoad ());
	}
	
	//save
	IEnumerator timeToSave(){
		yield return new WaitForSeconds(5f);
		// Until loading finishes, a tick only reschedules itself, so the first write happens on
		// the first five-second tick after isLoadEnd turns true.
		if (isLoadEnd) toSave();
		// Starting a fresh coroutine each time keeps the loop running for as long as this
		// component lives.
		StartCoroutine (timeToSave ());
	}

	void toSave(){
		// The seven requests start together and are not awaited, so they may finish in any order.
		// A failed write is simply repeated on the next tick.
		StartCoroutine (toSave_Gold());
		StartCoroutine (toSave_HP ());
		StartCoroutine (toSave_whichHaveGuYong ());
		StartCoroutine (toSave_howATKLv ());
		StartCoroutine (toSave_howAttCDLv ());
		StartCoroutine (toSave_howATK ());
		StartCoroutine (toSave_howAttCD ());
		
	}

	IEnumerator toSave_Gold(){
		// The body is the plain number text, so the stored value is a bare JSON number that
		// toLoad_Gold reads back with long.Parse.
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/Gold.json";
		string postString = C_Date.Gold.ToString();
		byte[] body = System.Text.Encoding.UTF8.GetBytes(postString);
		Dictionary<string, string> headers = new Dictionary<string, string>();
		// The override header makes the server treat this POST as a PUT that writes the value at
		// this path.
		headers.Add("X-HTTP-Method-Override", "PUT");
		
		WWW www = new WWW(url, body, headers);
	    yield return www;
	}

	IEnumerator toSave_HP(){
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/HP.json";
		string postString = C_Date.HP.ToString();
		Debug.Log(postString);
		byte[] body = System.Text.Encoding.UTF8.GetBytes(postString);
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add("X-HTTP-Method-Override", "PUT");
		
		WWW www = new WWW(url, body, headers);
	    yield return www;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("hp " + www.text);
			
		}
	}

	IEnumerator toSave_whichHaveGuYong(){
		json_whichHaveGuYong= JsonMapper.ToJson (C_Date.whichHaveGuYong);

		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/whichHaveGuYong.json";
		string postString = json_whichHaveGuYong;
		byte[] body = System.Text.Encoding.UTF8.GetBytes(postString);
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add("X-HTTP-Method-Override", "PUT");
		WWW www = new WWW(url, body, headers);
	    yield return www;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("whichHaveGuYong " + www.text);
			
		}
	}

	IEnumerator toSave_howATKLv(){
		
		// The list is rebuilt from live soldier data on each save. Index 0 holds -1 and index i+1
		// holds soldier i's AddATK_LV, which is the offset toLoad_howATKLv reads back.
		C_Date.howATKLv.Clear ();
		C_Date.howATKLv.Add (-1);
		for (int i = 0; i < C_Date.Soldiers.Count; i++) {
			C_Date.howATKLv.Add (C_Date.Soldiers [i].AddATK_LV);
		}
		json_howATKLv= JsonMapper.ToJson (C_Date.howATKLv);
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/howATKLv.json";
		string postString = json_howATKLv;
		byte[] body = System.Text.Encoding.UTF8.GetBytes(postString);
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add("X-HTTP-Method-Override", "PUT");		
		WWW www = new WWW(url, body, headers);
	    yield return www;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("howATKLv " + www.text);
			
		}
	}

	IEnumerator toSave_howAttCDLv(){
		
		// Same layout as howATKLv: -1 at index 0, then each soldier's costAttCD_LV.
		C_Date.howAttCDLv.Clear ();
		C_Date.howAttCDLv.Add (-1);
		for (int i = 0; i < C_Date.Soldiers.Count; i++) {
			C_Date.howAttCDLv.Add (C_Date.Soldiers [i].costAttCD_LV);
		}
		
		json_howAttCDLv= JsonMapper.ToJson (C_Date.howAttCDLv);
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/howAttCDLv.json";
		string postString = json_howAttCDLv;
		byte[] body = System.Text.Encoding.UTF8.GetBytes(postString);
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add("X-HTTP-Method-Override", "PUT");		
		WWW www = new WWW(url, body, headers);
	    yield return www;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("howAttCDLv " + www.text);
			
		}
	}

	IEnumerator toSave_howATK(){
		
		C_Date.howATK.Clear ();
		// 0 at index 0, then each soldier's ATK in soldier order.
		C_Date.howATK.Add (0);
		for (int i = 0; i < C_Date.Soldiers.Count; i++) {
			C_Date.howATK.Add (C_Date.Soldiers [i].ATK);
		}
		
		json_howATK= JsonMapper.ToJson (C_Date.howATK);
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/howATK.json";
		string postString = json_howATK;
		byte[] body = System.Text.Encoding.UTF8.GetBytes(postString);
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add("X-HTTP-Method-Override", "PUT");		
		WWW www = new WWW(url, body, headers);
	    yield return www;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("howATK " + www.text);
			
		}
	}

	IEnumerator toSave_howAttCD(){
		
		C_Date.howAttCD.Clear ();
		// 999 at index 0, then each soldier's AttCD. On load, only index 1 is applied, to soldier
		// 0.
		C_Date.howAttCD.Add (999);
		for (int i = 0; i < C_Date.Soldiers.Count; i++) {
			C_Date.howAttCD.Add (C_Date.Soldiers [i].AttCD);
		}
		
		json_howAttCD= JsonMapper.ToJson (C_Date.howAttCD);
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/howAttCD.json";
		string postString = json_howAttCD;
		byte[] body = System.Text.Encoding.UTF8.GetBytes(postString);
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add("X-HTTP-Method-Override", "PUT");		
		WWW www = new WWW(url, body, headers);
	    yield return www;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("howAttCD " + www.text);
			
		}
	}


	IEnumerator toLoad(){
		// Fetching the whole record first tells a new device apart. A missing record comes back as
		// the text null, in which case field loading is skipped but saving is enabled.
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+".json";
		WWW www = new WWW(url);
	    yield return www;
		// If this request fails, isLoadEnd stays false, so the save loop keeps skipping writes for
		// this session.
		if (www.isDone == true && www.error == null) {
			if (www != null && www.text!="null") {
				Debug.Log("load "+www.text);
				//依次读取：先雇佣士兵，再按等级给他们升级
				yield return toLoad_Gold();
				yield return toLoad_HP ();
				// Each step is yielded to completion before the next, so hired soldiers exist in
				// C_Date.Soldiers before the level loops check its Count.
				yield return toLoad_whichHaveGuYong ();
				yield return toLoad_howATKLv ();
				yield return toLoad_howAttCDLv ();
				yield return toLoad_howATK ();
				yield return toLoad_howAttCD ();
				// Set after every step has run, even when individual steps returned early because
				// their field was missing.
				isLoadEnd = true;
			}else{
				Debug.Log("NoSaveDate");
				isLoadEnd = true;
			}
		}
	}

	IEnumerator toLoad_Gold(){
		
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/Gold.json";
		WWW www = new WWW(url);
	    yield return www;
		if (www.error != null || www.text == "null") yield break;//读取失败或没有这项存档，保留当前值
		
		// The stored value must be plain integer text. show_Gold then refreshes the display with
		// the loaded amount.
		C_Date.Gold = long.Parse(www.text);
		
		C_Client.show_Gold();
		
		Debug.Log("toLoad_Gold");		
	}

	IEnumerator toLoad_HP(){
		
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/HP.json";
		WWW www = new WWW(url);
	    yield return www;
		if (www.error != null || www.text == "null") yield break;//读取失败或没有这项存档，保留当前值
		
		C_Date.HP = long.Parse (www.text);
		
		C_Client.show_HP();
		
		Debug.Log("toLoad_HP");		
	}

	IEnumerator toLoad_whichHaveGuYong(){
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/whichHaveGuYong.json";
		
		WWW www = new WWW(url);
	    yield return www;
		if (www.error != null || www.text == "null") yield break;//读取失败或没有这项存档，保留当前值
		json_whichHaveGuYong_load = www.text;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("load whichHaveGuYong: " + www.text);
			Debug.Log(json_whichHaveGuYong_load);

		}

		// Index 0 is skipped. Entries outside 0..28 are ignored, and each accepted one is passed
		// to toGuYong in stored order, so a repeated value is passed twice.
		list_whichHaveGuYong_load= JsonMapper.ToObject<List<int>>(json_whichHaveGuYong_load);
		if (list_whichHaveGuYong_load.Count > 1) {
			for (int i=1; i<list_whichHaveGuYong_load.Count; i++) {
				if(list_whichHaveGuYong_load[i]>=0 && list_whichHaveGuYong_load[i]<=28){
					C_pan_GuYong.toGuYong(list_whichHaveGuYong_load[i]);
				}							
			}			
		}
	}

	IEnumerator toLoad_howATKLv(){
		
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/howATKLv.json";
		
		WWW www = new WWW(url);
	    yield return www;
		if (www.error != null || www.text == "null") yield break;//读取失败或没有这项存档，保留当前值
		json_howATKLv_load = www.text;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("load howATKLv: " + www.text);
			
		}

		list_howATKLv_load= JsonMapper.ToObject<List<int>>(json_howATKLv_load);
		Debug.Log ("list[0]:" + list_howATKLv_load.Count);
		if (list_howATKLv_load.Count > 1) {
			// Stored levels start at 1, so level n means n-1 calls. For example, index 1 holding 3
			// upgrades soldier 0 twice, and a value of 1 or less does nothing.
			for (int i = 1; i < list_howATKLv_load[1]; i++) {
				C_pan_Soldier.to_upATK(0);
			}
		}

		if (list_howATKLv_load.Count > 2) {
			// Index m maps to soldier m-1. The Soldiers.Count bound drops entries for soldiers the
			// hiring step did not create.
			for (int m=2; m<list_howATKLv_load.Count && m-1 < C_Date.Soldiers.Count; m++) {
				if(list_howATKLv_load[m]>1){
					for (int j = 1; j < list_howATKLv_load[m]; j++) {
						C_pan_Soldier.to_upATK(m-1);
					}
				}				
			}			
		}


	}

	IEnumerator toLoad_howAttCDLv(){
		
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/howAttCDLv.json";		
		WWW www = new WWW(url);
	    yield return www;
		if (www.error != null || www.text == "null") yield break;//读取失败或没有这项存档，保留当前值
		json_howAttCDLv_load = www.text;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("load howAttCDLv: " + www.text);			
		}
		list_howAttCDLv_load= JsonMapper.ToObject<List<int>>(json_howAttCDLv_load);
		if (list_howAttCDLv_load.Count > 1) {
			// Same replay as the attack levels: a stored level n gives n-1 calls to to_upAttCD for
			// soldier 0.
			for (int i = 1; i < list_howAttCDLv_load[1]; i++) {
				C_pan_Soldier.to_upAttCD(0);
			}
		}


		if (list_howAttCDLv_load.Count > 2) {
			for (int m=2; m<list_howAttCDLv_load.Count && m-1 < C_Date.Soldiers.Count; m++) {
				if(list_howAttCDLv_load[m]>1){
					for (int j = 1; j < list_howAttCDLv_load[m]; j++) {
						C_pan_Soldier.to_upAttCD(m-1);
					}
				}				
			}			
		}


	}

	IEnumerator toLoad_howATK(){		
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/howATK.json";		
		WWW www = new WWW(url);
	    yield return www;
		json_howATK_load = www.text;
		if (www.isDone == true && www.error == null) {
			Debug.Log (json_howATK_load);
			
		}

	}

	IEnumerator toLoad_howAttCD(){
		
		string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:"+SystemInfo.deviceUniqueIdentifier+"/howAttCD.json";
		
		WWW www = new WWW(url);
	    yield return www;
		if (www.error != null || www.text == "null") yield break;//读取失败或没有这项存档，保留当前值
		json_howAttCD_load = www.text;
		if (www.isDone == true && www.error == null) {
			Debug.Log ("load howAttCD: " + www.text);
			
		}

		list_howAttCD_load= JsonMapper.ToObject<List<double>>(json_howAttCD_load);
		// Only index 1 is applied, overwriting soldier 0's AttCD directly. The guard covers a list
		// that holds only the first entry, and the case of no soldiers.
		if (list_howAttCD_load.Count > 1 && C_Date.Soldiers.Count > 0) {
			C_Date.Soldiers [0].AttCD = list_howAttCD_load [1];
		}
		Debug.Log ("list_howAttCD_load.Count" + list_howAttCD_load.Count);
	}

}
