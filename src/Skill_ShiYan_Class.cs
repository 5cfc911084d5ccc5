/*
 * With a 2% chance per call, takes fire resource via C_pan_ZiYuan.changeZiYuan and passes seven
 * times the amount taken to C_pan_Soldier.public_addATK for slot where.
 */
using System;


using UnityEngine;

public class Skill_ShiYan_Class : BaseSkillClass {
	public Skill_ShiYan_Class (){
		SkillName = "噬炎";
		SkillDescription = "攻击时有2%概率吞噬烈焰，增强自己。(<color=#9400D3>吞噬量:攻击力等级*20,增加攻击力=吞噬量*7</color>)";
		UnlockLV = 25;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		if (UnityEngine.Random.Range (1, 101) <= 2) {
			// The drain is capped by the current stock. With AddATK_LV 5 the skill wants 100, but
			// with 60 fire only 60 is taken, giving 420 attack.
			long useNum = C_Date.ZiYuans [(int)ZiYuanTypes.fire] < (who.AddATK_LV * 20) ? C_Date.ZiYuans [(int)ZiYuanTypes.fire] : (who.AddATK_LV * 20);
			C_pan_ZiYuan.changeZiYuan ((int)ZiYuanTypes.fire, -1 * useNum);
			C_pan_Soldier.public_addATK (where, useNum*7);
			C_Client.show_SkillTxt (where,"噬炎:吞噬了"+useNum.ToString ()+"点烈焰!");
		}
	}
}
