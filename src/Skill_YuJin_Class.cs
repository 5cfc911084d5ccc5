/*
 * With a 30% chance, passes fire stock times 0.3 times C_Date.Skill_CanShu to change_Both, leaving
 * the fire stock unchanged.
 */
using System;

using UnityEngine;

public class Skill_YuJin_Class : BaseSkillClass {
	public Skill_YuJin_Class (){
		SkillName = "余烬";
		SkillDescription = "攻击时有30%概率再造成额外(<color=#9400D3>烈焰量*0.3</color>)点火焰伤害。";
		UnlockLV = 35;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		if (UnityEngine.Random.Range(1,101) <= 30) {
			// Example: with Skill_CanShu at 1, a stock of 1000 fire gives 300.
			long addNum = (long)(C_Date.ZiYuans [(int)ZiYuanTypes.fire] *0.3 * C_Date.Skill_CanShu);
			C_Client.change_Both (addNum);
			C_Client.show_SkillTxt (where, "余烬:<color=#ff0000>"+addNum.ToString()+"</color>");
		}
	}
}
