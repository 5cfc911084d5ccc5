/*
 * Adds "天使联盟" to C_Date.commonSkills when the owner's LV equals 15. SkillEffect_commonSkill gives
 * soldiers whose ziYuan is holy a 20% chance to pass holy stock times 5 to change_Both.
 * SkillEffect_LVUp gives each holy soldier 1% of its own ATK.
 */
using System;


using UnityEngine;

public class Skill_TianShiLianMeng_Class : BaseSkillClass {
	public Skill_TianShiLianMeng_Class (){
		SkillName = "天使联盟";
		SkillDescription = "神圣系士兵攻击时，20%概率附加(<color=#9400D3>神圣量*5</color>)点额外伤害。同时，圣天使升级时，所有神圣系士兵攻击力+1%。";
		UnlockLV = 15;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		// Only an exact match on 15 adds the entry, so calls at any other level leave the list
		// unchanged.
		if (who.LV == 15) {
			C_Date.commonSkills.Add ("天使联盟");
		}
	}
	public static void SkillEffect_LVUp(BaseSoldierClass who,int where){
		// The loop index i is also passed as the slot, so list position and soldier position must
		// match.
		for (int i = 0; i < C_Date.Soldiers.Count; i++) {
			if (C_Date.Soldiers [i].ziYuan == (int)ZiYuanTypes.holy) {
				// The result is truncated: ATK 250 gives 2, and any ATK under 100 gives 0.
				long addNum = (long)(C_Date.Soldiers [i].ATK * 0.01);
				C_pan_Soldier.public_addATK (i, addNum);
				C_Client.show_SkillTxt (i,"天使联盟:攻击力+"+addNum.ToString ());
			}
		}
	}
	public static void SkillEffect_commonSkill(BaseSoldierClass who,int where){
		if (who.ziYuan == (int)ZiYuanTypes.holy && UnityEngine.Random.Range (1, 101) <= 20) {
			long addNum = C_Date.ZiYuans [(int)ZiYuanTypes.holy] * 5;
			C_Client.change_Both (addNum);
			C_Client.show_SkillTxt (where,"天使联盟:<color=#ff0000>"+addNum.ToString ()+"</color>");
		}
	}
}
