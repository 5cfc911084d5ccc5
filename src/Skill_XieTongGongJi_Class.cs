/*
 * Registers "协同攻击" at exactly LV 20. When the common skill runs for a soldier not named 蓝幼龙, a
 * 1.2% roll makes the first soldier named 蓝幼龙 attack once.
 */
using System;

using UnityEngine;

public class Skill_XieTongGongJi_Class : BaseSkillClass {
	public Skill_XieTongGongJi_Class (){
		SkillName = "协同攻击";
		SkillDescription = "其他佣兵攻击时，1.2%概率蓝幼龙跟随着发动一次攻击。";
		UnlockLV = 20;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		if (who.LV == 20) {
			C_Date.commonSkills.Add ("协同攻击");
		}
	}
	public static void SkillEffect_commonSkill(BaseSoldierClass who,int where){
		// Range(1, 1001) yields 1 to 1000, so 12 values pass, giving 1.2%. The text is shown at
		// the triggering soldier's slot, not at 蓝幼龙's slot.
		if (UnityEngine.Random.Range(1,1001) <= 12 && who.Name != "蓝幼龙") {
			for (int i = 0; i < C_Date.Soldiers.Count; i++) {
				if (C_Date.Soldiers [i].Name == "蓝幼龙") {
					C_Server.oneAttack(i);
					C_Client.show_SkillTxt (where,"蓝幼龙发动协同攻击！");
					break;
				}
			}
		}
	}
}
