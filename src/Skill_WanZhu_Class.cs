/*
 * Registers "万主" at exactly LV 10. When the common skill runs for a soldier not named 圣天使, the
 * first soldier named 圣天使 gets 30% of that soldier's AddHowATK.
 */
using UnityEngine;

public class Skill_WanZhu_Class : BaseSkillClass {
	public Skill_WanZhu_Class (){
		SkillName = "万主";
		SkillDescription = "万物啊，请赐予我力量！当其他士兵升级攻击力时，圣天使也会获得该升级攻击力的30%。";
		UnlockLV = 10;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		if (who.LV == 10) {
			C_Date.commonSkills.Add ("万主");
		}
	}
	public static void SkillEffect_commonSkill(BaseSoldierClass who,int where){
		if (who.Name != "圣天使") {
			for (int i = 0; i < C_Date.Soldiers.Count; i++) {
				if (C_Date.Soldiers [i].Name == "圣天使") {
					// The result is truncated: AddHowATK 25 gives 7.
					long addNum = (long)(who.AddHowATK * 0.3);
					C_pan_Soldier.public_addATK (i, addNum);
					// The loop stops at the first match, so only one such soldier benefits.
					break;
				}
			}
		}
	}
}
