/*
 * With a 5% chance, adds 1% of ATK and lengthens AttCD by 1%, so the interval compounds upward
 * with each success.
 */
using System;

using UnityEngine;

public class Skill_TunYue_Class : BaseSkillClass {
	public Skill_TunYue_Class (){
		SkillName = "吞月";
		SkillDescription = "攻击时有5%概率增加1%攻击力，但攻击间隔也增加1%。唔，月亮挺好吃，但吃后有点长胖了...";
		UnlockLV = 25;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		if (UnityEngine.Random.Range (1, 101) <= 5) {
			long addNum = (long)(who.ATK * 0.01);
			double costT = theFourLittleNum(who.AttCD * 0.01);
			who.AttCD += costT;
			C_pan_Soldier.public_addATK (where, addNum);
			C_Client.show_SkillTxt (where,"吞月！");
		}
	}
	private static double theFourLittleNum(double anum){
		// Truncates to four decimals through an int cast: 0.123456 becomes 0.1234.
		return (int)(anum*10000)*0.0001;
	}
}
