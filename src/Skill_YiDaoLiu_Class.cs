/*
 * With a 15% chance, passes three times ATK, scaled by C_Date.Skill_CanShu, to change_Both.
 */
using System;

using UnityEngine;

public class Skill_YiDaoLiu_Class : BaseSkillClass {
	public Skill_YiDaoLiu_Class (){
		SkillName = "一刀流";
		SkillDescription = "攻击时有15%概率造成额外3倍伤害。一刀必杀！";
		UnlockLV = 30;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		if (UnityEngine.Random.Range(1,101) <= 15) {
			// Truncated to a whole long after scaling. The shown text carries no number.
			long addNum = (long)(who.ATK * 3 * C_Date.Skill_CanShu);
			C_Client.change_Both (addNum);
			C_Client.show_SkillTxt (where, "一刀流!");
		}
	}
}
