/*
 * On every attack, with no chance roll, passes soldier count times AddATK_LV times 13 to
 * change_Both.
 */
using UnityEngine;

public class Skill_TongJun_Class : BaseSkillClass {
	public Skill_TongJun_Class (){
		SkillName = "统军";
		SkillDescription = "攻击时附加额外(<color=#9400D3>你拥有的士兵数*攻击力等级*13</color>)点伤害。";
		UnlockLV = 20;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		// Example: 4 soldiers and AddATK_LV 10 give 520.
		long addNum = C_Date.Soldiers.Count * who.AddATK_LV * (13);
		C_Client.change_Both (addNum);
		C_Client.show_SkillTxt (where,"统军:<color=#ff0000>"+addNum.ToString()+"</color>");
	}
}
