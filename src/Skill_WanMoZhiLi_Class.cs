/*
 * With a 3% chance, sums ATK over every soldier and passes the total to change_Both.
 */
using System;

using UnityEngine;

public class Skill_WanMoZhiLi_Class : BaseSkillClass {
	public Skill_WanMoZhiLi_Class (){
		SkillName = "万魔之力";
		SkillDescription = "攻击时有3%概率以全军攻击力进行攻击。吾万之力。";
		UnlockLV = 20;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		if (UnityEngine.Random.Range (1, 101) <= 3) {
			long addNum = 0;
			for (int i = 0; i < C_Date.Soldiers.Count; i++) {
				addNum += C_Date.Soldiers [i].ATK;
			}
			// A negative total, such as one left by long overflow, and any total above the cap are
			// both replaced with 9e18.
			if (addNum > 9000000000000000000 || addNum < 0) {
				addNum = 9000000000000000000;
			}
			C_Client.change_Both (addNum);
			C_Client.show_SkillTxt (where,"万魔之力:<color=#ff0000>"+addNum.ToString()+"</color>");
		}
	}
}
