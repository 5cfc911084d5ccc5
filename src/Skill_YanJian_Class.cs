/*
 * On every attack, passes half the current fire stock to change_Both without spending any fire.
 */
using UnityEngine;

public class Skill_YanJian_Class : BaseSkillClass {
	public Skill_YanJian_Class (){
		SkillName = "炎剑";
		SkillDescription = "攻击时附加额外(<color=#9400D3>烈焰量*0.5</color>)点火焰伤害。";
		UnlockLV = 25;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		// The cast truncates: 301 fire gives 150.
		long addNum = (long)(C_Date.ZiYuans [(int)ZiYuanTypes.fire] *0.5);
		C_Client.change_Both (addNum);
		C_Client.show_SkillTxt (where, "炎剑:<color=#ff0000>"+addNum.ToString()+"</color>");
	}
}
