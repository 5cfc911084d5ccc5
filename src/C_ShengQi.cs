/*
 * Manages the ShengQi panel and the bonuses each owned ShengQi adds to C_Date's multipliers. Start
 * copies the inspector fields into statics, so the static methods only work after it has run.
 * toAddAShengQi, getAShengQi and getAZhiDingShengQi take an entry from ShengQis_All; a new one is
 * appended to ShengQis, gets a tile from addShengQi and its base bonus from effect_ShengQi, while
 * getAShengQi and getAZhiDingShengQi level up one already owned through UpLvEffect_ShengQi.
 * Clicking a tile maps its name back to a ShengQis index and shows its details, and click_LvUp
 * spends XingYunCao to raise that entry one level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class C_ShengQi : MonoBehaviour {
	public Image imgBackground_ShengQi_public;
	public Image img_aShengQi_perfab_public;
	static Image imgBackground_ShengQi;
	static Image img_aShengQi_perfab;

	public Image img_buyOKnews_ShengQi;
	public GameObject Content_ShengQi_public;
	static GameObject Content_ShengQi;

	/// <summary>
	/// txt_ShengQiLVs is filled by addShengQi in the same order entries are appended to ShengQis,
	/// so index i of both lists refers to the same ShengQi; UpLvEffect_ShengQi relies on this.
	/// </summary>
	public static List<Text> txt_ShengQiNames = new List<Text> ();
	public static List<Text> txt_ShengQiLVs = new List<Text> ();

	/// <summary>
	/// Index into ShengQis of the tile last clicked, or -1 before any click; click_LvUp does
	/// nothing while it is -1.
	/// </summary>
	static int theSelectNum = -1;
	public Text txt_ShengQi_Name_public;
	public Text txt_ShengQi_LV_public;
	public Text txt_ShengQi_Info_public;
	public Text txt_ShengQi_costXYC_public;
	public Text txt_ShengQi_XYCnum;
	static Text txt_ShengQi_Name;
	static Text txt_ShengQi_LV;
	static Text txt_ShengQi_Info;
	static Text txt_ShengQi_costXYC;
	public Button btn_LvUp_public;
	static Button btn_LvUp;
	/// <summary>
	/// Unity calls Start on this component; the static copies let static callers such as addShengQi
	/// reach the panel without an instance.
	/// </summary>
	void Start(){
		img_aShengQi_perfab = img_aShengQi_perfab_public;
		imgBackground_ShengQi = imgBackground_ShengQi_public;
		Content_ShengQi = Content_ShengQi_public;

		txt_ShengQi_Name = txt_ShengQi_Name_public;
		txt_ShengQi_LV = txt_ShengQi_LV_public;
		txt_ShengQi_Info = txt_ShengQi_Info_public;
		txt_ShengQi_costXYC = txt_ShengQi_costXYC_public;
		btn_LvUp = btn_LvUp_public;
	}
	public void click_show_Img_shengQi(){
		img_buyOKnews_ShengQi.gameObject.SetActive (false);
		// Name, level and info are cleared on opening and the upgrade button hidden until a tile
		// is chosen.
		showShengQiInfo_null ();
		showXYC ();
		imgBackground_ShengQi.gameObject.SetActive (true);
	}
	public void click_close_ImgShengQi(){
		showShengQiInfo_null ();
		imgBackground_ShengQi.gameObject.SetActive (false);
	}

	/// <summary>
	/// addShengQi 秀图
	/// </summary>
	/// <param name="whatShengQi">What sheng qi.</param>
	public static void addShengQi(BaseShengQiClass whatShengQi){
		// The prefab's children "Image", "Text_Name" and "Text_Lv" must exist, since each Find
		// result is used directly.
		Image xg = GameObject.Instantiate (img_aShengQi_perfab);
		xg.transform.Find ("Image").GetComponent<Image> ().overrideSprite = ShengQiSprite.whatShengQiSpriteUWant (whatShengQi.Name);
		xg.transform.Find ("Text_Name").GetComponent<Text> ().text = whatShengQi.Name;
		txt_ShengQiLVs.Add(xg.transform.Find ("Text_Lv").GetComponent<Text> ());
		xg.transform.SetParent (Content_ShengQi.transform);
		xg.GetComponent<RectTransform> ().localScale = new Vector2(1,1);
		// Height grows by 190 per row of three tiles: with 7 owned, (7 - 1) / 3 = 2 in integer
		// math gives 200 + 380 = 580. The count already includes the new entry because every
		// caller adds to ShengQis first.
		Content_ShengQi.GetComponent<RectTransform> ().sizeDelta = new Vector2 (504f, 200 + (C_Date.ShengQis.Count-1) / 3 * 190);
		C_Date.ShengQi_imgs.Add (xg);
	}

	public static void click_aShengQi(GameObject xGB){
		theSelectNum = getTheShengQiNum (xGB);
		showShengQiInfo (theSelectNum);
	}

	static int getTheShengQiNum(GameObject xGB){
		// The tile is matched by its displayed name, so two entries with the same Name resolve to
		// the first; an unmatched name logs an error and falls back to index 0.
		string sName = xGB.transform.Find ("Text_Name").GetComponent<Text> ().text;
		int find_index = -1;
		for (int i = 0; i < C_Date.ShengQis.Count; i++) {
			if (sName == C_Date.ShengQis [i].Name) {
				find_index = i;
				break;
			}
		}
		if (find_index == -1) {
			Debug.LogError ("!!!");
			find_index = 0;
		}
		return find_index;
	}

	static void showShengQiInfo(int x){
		txt_ShengQi_Name.text = C_Date.ShengQis [x].Name;
		txt_ShengQi_LV.text = "等级  " + C_Date.ShengQis [x].LV.ToString ();
		// Percentages are computed from LV: the first four cases show 6 + LV * 4, so level 2 reads
		// 14%, and the group of four after the divider comment uses 4 + LV * 3. A name with no
		// case gets empty text before the description is added.
		switch (C_Date.ShengQis [x].Name) {
		case "光之圣剑":
			txt_ShengQi_Info.text = "<color=#9400D3>神圣系佣兵攻击伤害" + "+" + (6 + C_Date.ShengQis [x].LV * 4) + "%</color>";
			break;
		case "魔之圣剑":
			txt_ShengQi_Info.text = "<color=#9400D3>魔能系佣兵攻击伤害" + "+" + (6 + C_Date.ShengQis [x].LV * 4) + "%</color>";
			break;
		case "火焰圣剑":
			txt_ShengQi_Info.text = "<color=#9400D3>烈焰系佣兵攻击伤害" + "+" + (6 + C_Date.ShengQis [x].LV * 4) + "%</color>";
			break;
		case "冰霜圣剑":
			txt_ShengQi_Info.text = "<color=#9400D3>冰霜系佣兵攻击伤害" + "+" + (6 + C_Date.ShengQis [x].LV * 4) + "%</color>";
			break;


		case "丰收之叶":
			txt_ShengQi_Info.text = "<color=#9400D3>资源产量" + "+" +  (3 + C_Date.ShengQis [x].LV * 2) + "%</color>";
			break;
		case "大魔法帽":
			txt_ShengQi_Info.text = "<color=#9400D3>技能伤害" + "+" +  (3 + C_Date.ShengQis [x].LV * 2) + "%</color>";
			break;
		case "黄金之心":
			txt_ShengQi_Info.text = "<color=#9400D3>金币获得量" + "+" +  (3 + C_Date.ShengQis [x].LV * 2) + "%</color>";
			break;
		case "红龙之心":
			txt_ShengQi_Info.text = "<color=#9400D3>佣兵攻击时，有" + "0.015" + "%概率使自身攻击力" + "+" +  (0.4 + C_Date.ShengQis [x].LV * 0.2) + "%(离线也能触发，但概率有所降低)</color>";
			break;
		case "摄取之爪":
			txt_ShengQi_Info.text = "<color=#9400D3>佣兵攻击时有10%概率获得自身属性的" +  (20 + C_Date.ShengQis [x].LV * 10) + "资源。(离线也有效果)</color>";
			break;
		case "钢炼拳套":
			txt_ShengQi_Info.text = "<color=#9400D3>钢铁系佣兵攻击时，有10%概率打出小钢铁神拳，造成所有钢铁系佣兵攻击力总和" + "*" + (0.4 + C_Date.ShengQis [x].LV * 0.15).ToString() + "点伤害</color>";
			break;


		//-------------------------------------散兵 ，法宝系
		case "光之匕首":
			txt_ShengQi_Info.text = "<color=#9400D3>神圣系佣兵攻击伤害" + "+" + (4 + C_Date.ShengQis [x].LV * 3) + "%</color>";
			break;
		case "魔之匕首":
			txt_ShengQi_Info.text = "<color=#9400D3>魔能系佣兵攻击伤害" + "+" + (4 + C_Date.ShengQis [x].LV * 3) + "%</color>";
			break;
		case "焰之匕首":
			txt_ShengQi_Info.text = "<color=#9400D3>烈焰系佣兵攻击伤害" + "+" + (4 + C_Date.ShengQis [x].LV * 3) + "%</color>";
			break;
		case "冰之匕首":
			txt_ShengQi_Info.text = "<color=#9400D3>冰霜系佣兵攻击伤害" + "+" + (4 + C_Date.ShengQis [x].LV * 3) + "%</color>";
			break;
		case "力量巨剑":
			txt_ShengQi_Info.text = "<color=#9400D3>所有佣兵攻击伤害" + "+" + (3 + C_Date.ShengQis [x].LV * 2) + "%</color>";
			break;
		case "黄金权杖":
			txt_ShengQi_Info.text = "<color=#9400D3>佣兵攻击时,有5%概率获得等同于自身" + (35 + C_Date.ShengQis [x].LV * 15) + "%攻击力值的金币。(离线也有效果)</color>";
			break;
		case "圣龙项链":
			txt_ShengQi_Info.text = "<color=#9400D3>佣兵攻击伤害" + "+" + C_Date.ShengQis [x].LV*10  + "%，技能伤害"+ "+" + C_Date.ShengQis [x].LV*10 + "%，资源产量"+ "+" + C_Date.ShengQis [x].LV*10+  "%，金币获得量"+ "+" + C_Date.ShengQis [x].LV*10+"%。</color>";
			break;
		
		default:
			txt_ShengQi_Info.text = string.Empty;
			break;
		}
		// Description and cost are set for every entry, including names that matched no case
		// above.
		txt_ShengQi_Info.text += "\n" + C_Date.ShengQis [x].Description;

		txt_ShengQi_costXYC.text = C_Date.ShengQis [x].CostXYC + "       升级";

		btn_LvUp.gameObject.SetActive (true);
	}
	/// <summary>
	/// Clears name, level and info and hides the upgrade button; the cost text and theSelectNum are
	/// left as they were.
	/// </summary>
	void showShengQiInfo_null(){
		txt_ShengQi_Name.text = string.Empty;
		txt_ShengQi_LV.text = string.Empty;
		txt_ShengQi_Info.text = string.Empty;
		btn_LvUp.gameObject.SetActive (false);
	}

	/// <summary>
	/// whichBianHao is the ShengQis_All index passed by the callers; this grants the one-time bonus
	/// on first acquisition, while per-level bonuses come from UpLvEffect_ShengQi. Cases 7, 8, 9
	/// and 15 change nothing here.
	/// </summary>
	public static void effect_ShengQi(int whichBianHao){
		switch (whichBianHao) {
		case 0:
			C_Date.ATK_CanShu [(int)ZiYuanTypes.holy] += 0.1;
			break;
		case 1:
			C_Date.ATK_CanShu [(int)ZiYuanTypes.magic] += 0.1;
			break;
		case 2:
			C_Date.ATK_CanShu [(int)ZiYuanTypes.fire] += 0.1;
			break;
		case 3:
			C_Date.ATK_CanShu [(int)ZiYuanTypes.ice] += 0.1;
			break;


		case 4:
			C_Date.ZiYuan_CanShu += 0.05f;
			break;
		case 5:
			C_Date.Skill_CanShu += 0.05f;
			break;
		case 6:
			C_Date.Gold_CanShu += 0.05f;
			break;
		case 7:
			break;
		case 8:
			break;
		case 9:
			break;

		//--------------------------法宝
		case 10:
			C_Date.ATK_CanShu [(int)ZiYuanTypes.holy] += 0.07;
			break;
		case 11:
			C_Date.ATK_CanShu [(int)ZiYuanTypes.magic] += 0.07;
			break;
		case 12:
			C_Date.ATK_CanShu [(int)ZiYuanTypes.fire] += 0.07;
			break;
		case 13:
			C_Date.ATK_CanShu [(int)ZiYuanTypes.ice] += 0.07;
			break;
		case 14:
			// ATK_CanShu must have at least 7 entries; each of the first seven gets +0.05.
			for (int i = 0; i < 7; i++) {
				C_Date.ATK_CanShu [i] += 0.05;
			}
			break;
		case 15:
			break;
		case 16:
			for (int i = 0; i < 7; i++) {
				C_Date.ATK_CanShu [i] += 0.10;
			}
			C_Date.ZiYuan_CanShu += 0.10f;
			C_Date.Skill_CanShu += 0.10f;
			C_Date.Gold_CanShu += 0.10f;
			break;
		default:
			Debug.Log ("shengqi error");
			break;
		}
	}
	public static void UpLvEffect_ShengQi(int x) {
		// LV must be below 999998, so the highest reachable level is 999998; at the cap the call
		// does nothing.
		if (C_Date.ShengQis [x].LV < 999998) {
			// Per-level increments are keyed by Name, not by index; an unmatched name only logs,
			// and LV still rises by 1 below.
			switch (C_Date.ShengQis [x].Name) {
			case "光之圣剑":
				C_Date.ATK_CanShu [(int)ZiYuanTypes.holy] += 0.04;
				break;
			case "魔之圣剑":
				C_Date.ATK_CanShu [(int)ZiYuanTypes.magic] += 0.04;
				break;
			case "火焰圣剑":
				C_Date.ATK_CanShu [(int)ZiYuanTypes.fire] += 0.04;
				break;
			case "冰霜圣剑":
				C_Date.ATK_CanShu [(int)ZiYuanTypes.ice] += 0.04;
				break;
			case "丰收之叶":
				C_Date.ZiYuan_CanShu += 0.02f;
				break;
			case "大魔法帽":
				C_Date.Skill_CanShu += 0.02f;
				break;
			case "黄金之心":
				C_Date.Gold_CanShu += 0.02f;
				break;
			case "红龙之心":
				break;
			case "摄取之爪":
				break;
			case "钢炼拳套":
				break;
			case "光之匕首":
				C_Date.ATK_CanShu [(int)ZiYuanTypes.holy] += 0.03;
				break;
			case "魔之匕首":
				C_Date.ATK_CanShu [(int)ZiYuanTypes.magic] += 0.03;
				break;
			case "焰之匕首":
				C_Date.ATK_CanShu [(int)ZiYuanTypes.fire] += 0.03;
				break;
			case "冰之匕首":
				C_Date.ATK_CanShu [(int)ZiYuanTypes.ice] += 0.03;
				break;
			case "力量巨剑":
				for (int i = 0; i < 7; i++) {
					C_Date.ATK_CanShu [i] += 0.02;
				}
				break;
			case "黄金权杖":
				break;
			case "圣龙项链":
				for (int i = 0; i < 7; i++) {
					C_Date.ATK_CanShu [i] += 0.10;
				}
				C_Date.ZiYuan_CanShu += 0.10f;
				C_Date.Skill_CanShu += 0.10f;
				C_Date.Gold_CanShu += 0.10f;
				break;
			default:
				Debug.Log ("shengqi UpLv error");
				break;
			}
			C_Date.ShengQis [x].LV += 1;
			// Writes to txt_ShengQiLVs[x], so x must be a ShengQis index, not a ShengQis_All
			// index.
			txt_ShengQiLVs [x].text = "等级：" + C_Date.ShengQis [x].LV;
		}
	}



	public void click_LvUp(){

		// Checks run in order: a selection exists, XingYunCao covers CostXYC, then the level cap;
		// each failure shows its own message except a missing selection, which is silent.
		if (theSelectNum != -1) {
			if (C_Date.XingYunCao >= C_Date.ShengQis[theSelectNum].CostXYC) {
				if (C_Date.ShengQis [theSelectNum].LV < 999998) {
					// The cost is taken first as a negative change; showShengQiInfo then redraws
					// with the new level.
					C_pan_XingYunCao.changeXingYunCao (-1 * C_Date.ShengQis [theSelectNum].CostXYC);
					UpLvEffect_ShengQi (theSelectNum);
					showShengQiInfo (theSelectNum);
					C_Client.show_littleNews ("<color=#9400D3>" + C_Date.ShengQis [theSelectNum].Name + "</color> 升了1级！");
					showXYC ();
				} else {
					C_Client.show_littleNews ("该圣器等级已达上限！");
				}
			} else {
				C_Client.show_littleNews ("幸运草不足");
			}
		}
	}
	void showXYC(){
		txt_ShengQi_XYCnum.text = C_Date.XingYunCao.ToString();
	}

	//     C_ShengQi.toAddAShengQi()  指定获得某个圣器
	public static void toAddAShengQi(int which){
		// which must be a valid ShengQis_All index; nothing is shown to the player, and an entry
		// already owned is left at its level.
		BaseShengQiClass asc = C_Date.ShengQis_All [which];
		if (!C_Date.ShengQis.Contains (asc)) {
			C_Date.ShengQis.Add (asc);
			addShengQi (asc);
			effect_ShengQi (which);
		}
	}







	//     C_ShengQi.getAShengQi()  随机(权重)获得某圣器
	public static void getAShengQi(){
		// Weights are collected in ShengQis_All order, so the returned index x addresses
		// ShengQis_All, ShengQiSprites and effect_ShengQi alike.
		List<int> quanZhongList = new List<int>();
		for (int i = 0; i < C_Date.ShengQis_All.Count; i++) {
			quanZhongList.Add (C_Date.ShengQis_All [i].QuanZhong);
		}
		int x = QuanZhongClass.theOne_QuanZhong (quanZhongList);
		BaseShengQiClass asc=C_Date.ShengQis_All[x];
		if (!C_Date.ShengQis.Contains (asc)) {
			C_Date.ShengQis.Add (asc);
			addShengQi (asc);
			effect_ShengQi (x);
			C_Client.show_ImageAndBtnOK_commonNews ("获得了 <color=#ffff00>"+asc.Name+"</color> ！",ShengQiSprite.ShengQiSprites[x]);
		} else {
			for (int i = 0; i < C_Date.ShengQis.Count; i++) {
				// The owned entry is found by BianHao equal to x, turning the ShengQis_All index
				// into the ShengQis index that UpLvEffect_ShengQi needs.
				if (C_Date.ShengQis [i].BianHao == x) {
					UpLvEffect_ShengQi (i);
					break;
				}
			}
			C_Client.show_ImageAndBtnOK_commonNews ("<color=#ffff00>"+asc.Name+"</color> 升了1级！",ShengQiSprite.ShengQiSprites[x]);
		}
	}


	//同上。不过这个指定获得第x个圣器
	public static void getAZhiDingShengQi(int x){
		// An index at or above ShengQis_All.Count is ignored without a message; otherwise this
		// follows the same new and owned branches as getAShengQi.
		if (x < C_Date.ShengQis_All.Count) {
			BaseShengQiClass asc = C_Date.ShengQis_All [x];
			if (!C_Date.ShengQis.Contains (asc)) {
				C_Date.ShengQis.Add (asc);
				addShengQi (asc);
				effect_ShengQi (x);
				C_Client.show_ImageAndBtnOK_commonNews ("获得了 <color=#ffff00>" + asc.Name + "</color> ！", ShengQiSprite.ShengQiSprites [x]);
			} else {
				for (int i = 0; i < C_Date.ShengQis.Count; i++) {
					if (C_Date.ShengQis [i].BianHao == x) {
						UpLvEffect_ShengQi (i);
						break;
					}
				}
				C_Client.show_ImageAndBtnOK_commonNews ("<color=#ffff00>" + asc.Name + "</color> 升了1级！", ShengQiSprite.ShengQiSprites [x]);
			}
		}
	}
}
