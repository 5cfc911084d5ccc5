/*
 * Runs the evolve dialog for a hired soldier. JinHua fills the confirmation panel for the index in
 * theSelectSoldier, and JinHua_Yes spends 100 XingYunCao to put a random skill from theReturnSkill
 * into slot 3 of that C_Date.guYongs entry. ReturnSoldier_InGuYong maps the guYongs index to the
 * C_Date.Soldiers entry with the same name, so the soldier panel and skill checker refresh the
 * fielded copy. The order of calls is fixed: theSelectSoldier must be set before JinHua, and
 * JinHua before JinHua_Yes.
 */
using UnityEngine.UI;
using UnityEngine;
public class C_JinHua : MonoBehaviour {
	public Image image_JinHua;
	public Image image_who;

	public Text text_ask;
	public Text text_ask2;
	public Text text_ask3;

	public Text text_howMuch_XYC;
	public Text text_howMuch_JinHuaMingE;

	/// <summary>
	/// Carries the chosen index from JinHua to JinHua_Yes; -1 means none.
	/// </summary>
	int theJinHua=-1;
	// Use this for initialization
	void Start () {
		
	}
	public static int theSelectSoldier=-1;
	public void JinHua(){
		//逻辑是：第一：判断进化名额 第二永下 同时判断XYC 第二判断之修改图片以及这个用来判断
		//进化名额用新的，fir，总集，所以多加一个变量，然后第二个出现一个判断，上面的 text 很多
		if (C_Date.howJinHuaMingEr > 0) {
			// With no soldier selected, nothing is shown even when quota remains.
			if (theSelectSoldier != -1) {
				theJinHua = theSelectSoldier;
				BaseSoldierClass date = C_Date.guYongs [theSelectSoldier];
				string name = date.Name;
					 
				image_who.GetComponent<Image> ().overrideSprite =
						SoldierSprite.whatSoldierSpriteUWant (name);
				text_ask.text = "是否进化<color=#ffff00>"+name+"</color>？将随机获得一个新技能！";
				// A filled slot 3 means evolving replaces that skill and costs only XingYunCao,
				// matching JinHua_Yes.
				if (date.Skills[3] != null) {
					text_ask3.text = "消耗：<color=#ffff00>100</color> 幸运草";
					text_ask2.text = "当前<color=#ffff00>" + name + "</color>拥有<color=#ffff00>" + date.Skills [3].SkillName + "</color>，进化将可能替换该技能。";
					text_ask2.gameObject.SetActive (true);
				} else {
					text_ask3.text = "消耗：<color=#ffff00>1</color> 进化名额， <color=#ffff00>100</color> 幸运草";
					text_ask2.gameObject.SetActive (false);
				}
				text_howMuch_JinHuaMingE.text = ""+C_Date.howJinHuaMingEr;
				text_howMuch_XYC.text = ""+C_Date.XingYunCao;
				image_JinHua.gameObject.SetActive (true);
			}
		} else {
			C_Client.show_littleNews ("您的进化名额不足！可通过击败BOSS来获得名额。");
		}
	}
	public void JinHua_Yes(){
		if (C_Date.XingYunCao >= 100) {
			// Quota is spent only when slot 3 is still empty.
			if (C_Date.guYongs [theJinHua].Skills [3] == null) {
				
				C_Date.howJinHuaMingEr--;
			} 

			int which;
			// Random.Range with ints excludes the max, so indices 23 and up draw skills 0..24 and
			// lower ones 0..18. Index 23 rerolls away 18 and index 17 rerolls away 17, so those
			// soldiers never get that skill.
			if (theJinHua >= 23) {
				which = Random.Range (0, 25);
				if (theJinHua == 23) {
					if (which == 18) {
						while (true) {
							which = Random.Range (0, 25);
							if (which != 18) {
								break;
							}
							continue;
						}
					}
				}
			} else {
				which = Random.Range (0, 19);
				if (theJinHua == 17) {
					if (which == 17) {
						while (true) {
							which = Random.Range (0, 19);
							if (which != 17) {
								break;
							}
							continue;
						}
					}
				}
			}
			C_Date.guYongs [theJinHua].Skills [3] = theReturnSkill (which);

			C_Client.show_littleNews("<color=#ff0000>"+ C_Date.guYongs [theJinHua].Name+"</color>"+"学会了"+"<color=#ff0000>"+C_Date.guYongs [theJinHua].Skills [3].SkillName+"</color>！");
			C_pan_Soldier.showSoldierDate (ReturnSoldier_InGuYong (theJinHua));
			C_SpellSkill.toCheckSkill_NewSkill (ReturnSoldier_InGuYong (theJinHua));
			// Stored as which+1 so 0 can mean no evolved skill; drawing skill 4 stores 5.
			C_Date.whatSoldierSkill [theJinHua] = which+1;
			theSelectSoldier = -1;
			theJinHua = -1;

			image_JinHua.gameObject.SetActive (false);
			C_pan_XingYunCao.changeXingYunCao (-100);

		} else {
			
			C_Client.show_littleNews("幸运草不足");
		}
	}
	public void JinHua_No(){
		image_JinHua.gameObject.SetActive (false);
	}

	/// <summary>
	/// Unlike JinHua_Yes, spends no XingYunCao or quota and leaves whatSoldierSkill as it was.
	/// </summary>
	public static void toAddNewSkill(int who, int whichSkill){
		//颠覆技能！！
		C_Date.guYongs [who].Skills [3] = theReturnSkill (whichSkill);
		C_pan_Soldier.showSoldierDate (ReturnSoldier_InGuYong (who));
		C_SpellSkill.toCheckSkill_NewSkill (ReturnSoldier_InGuYong (who));
	}
	/// <summary>
	/// Values 0..24 map to skills; any other value returns Skill_Wu_Class.
	/// </summary>
	public static BaseSkillClass theReturnSkill(int which){
		switch (which) {
		case 0:
			return new Skill_LueDuo_Class ();
		case 1:
			return new Skill_LieYanShu_Class ();
		case 2:
			return new Skill_DingTouChui_Class ();
		case 3:
			return new Skill_JiDong_Class ();
		case 4:
			return new Skill_ChongFeng_Class ();
		case 5:
			return new Skill_YanJian_Class ();

		case 6:
			return new Skill_LianJin_Class ();
		case 7:
			return new Skill_MoChuang_Class ();
		case 8:
			return new Skill_JiSu_Class ();
		case 9:
			return new Skill_TunYue_Class ();

		case 10:
			return new Skill_YaoLi_Class ();
		case 11:
			return new Skill_YiDaoLiu_Class ();
		case 12:
			return new Skill_ShengJieZhiLi_Class ();
		case 13:
			return new Skill_FengSheng_Class ();
		case 14:
			return new Skill_ShiYan_Class ();
		case 15:
			return new Skill_PangDa_Class ();
		case 16:
			return new Skill_QuanNeng_Class ();
		case 17:
			return new Skill_BaQi_Class ();
		case 18:
			return new Skill_LianZhan_Class ();
		case 19:
			return new Skill_JinJi_Class ();

		case 20:
			return new Skill_MoFaLingYu_Class ();
		case 21:
			return new Skill_ShenShengJiaChi_Class ();
		case 22:
			return new Skill_DaMoBao_Class ();
		case 23:
			return new Skill_ChuanShuoZhiJian_Class ();
		case 24:
			return new Skill_WanMoZhiLi_Class ();
		default:
			return new Skill_Wu_Class ();
		}
	}
	/// <summary>
	/// Falls back to 0 when no name matches, so an unfielded soldier resolves to Soldiers[0].
	/// </summary>
	public static int ReturnSoldier_InGuYong(int whichGuYongNum){
		int result = 0;
		for (int k = 0; k < C_Date.Soldiers.Count; k++) {
			if (C_Date.Soldiers [k].Name == C_Date.guYongs [whichGuYongNum].Name) {
				result = k;
				break;
			}
		}
		return result;
	}
	public static void addJinHuaMingE(int how){
		C_Date.howJinHuaMingEr += how;

		// Caps the quota at 100; 98 plus 5 gives 103, clamped to 100.
		if (C_Date.howJinHuaMingEr > 100) {
			C_Date.howJinHuaMingEr = 100;
		}
	}
}
