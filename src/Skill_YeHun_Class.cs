/*
 * After each attack, rolls a chance clamped between 15% and 50%. The chance rises with AddATK_LV
 * and falls with costAttCD_LV, and on success LV times 2000 attack is added.
 */
using System;

using UnityEngine;

public class Skill_YeHun_Class : BaseSkillClass {
	public Skill_YeHun_Class (){
		SkillName = "夜魂";
		SkillDescription = "每次攻击后，有概率提升(<color=#9400D3>等级*2000</color>)点攻击力。升级攻击力等级可增加概率，升级攻击速度会降低概率（最低15%，最高50%）。";
		UnlockLV = 35;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		// Integer division applies here. AddATK_LV 10 with costAttCD_LV 20 gives 1000/80 = 12,
		// raised to 15. AddATK_LV 100 with costAttCD_LV 0 gives 66, capped at 50.
		int rate = (who.AddATK_LV * 100 / (who.AddATK_LV + who.costAttCD_LV + 50));
		rate = rate > 50 ? 50 : rate;
		int chance = rate > 15 ? rate : 15;
		if (UnityEngine.Random.Range (1, 101) <= chance) {
			long addNum = (who.LV * 2000);
			C_pan_Soldier.public_addATK (where, addNum);
			C_Client.show_SkillTxt (where,"夜魂!攻击力+"+addNum.ToString());
		}
	}
}
