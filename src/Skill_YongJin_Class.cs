/*
 * On every attack, with no chance roll, takes LV times 20 bread and shows the amount.
 */
using UnityEngine;

public class Skill_YongJin_Class : BaseSkillClass {
	public Skill_YongJin_Class (){
		SkillName = "佣金";
		SkillDescription = "赤恶鬼每攻击一次，消耗(<color=#9400D3>等级*20</color>)个面包。";
		UnlockLV = 0;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		// Example: LV 7 costs 140 bread.
		int useNum = who.LV * 20;
		C_pan_ZiYuan.changeZiYuan ((int)ZiYuanTypes.bread, -1*useNum);
		C_Client.show_SkillTxt (where,"佣金:面包-"+useNum.ToString());
	}
}
