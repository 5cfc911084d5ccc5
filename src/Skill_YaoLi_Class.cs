/*
 * Every 60 seconds, passes ATK times AttCD times C_Date.Skill_CanShu to change_Both, then
 * schedules itself again with the same flag. These values are read fresh at each tick.
 */
using UnityEngine;

public class Skill_YaoLi_Class : BaseSkillClass {
	public Skill_YaoLi_Class (){
		SkillName = "妖力";
		SkillDescription = "每60秒，造成(<color=#9400D3>攻击力*攻击间隔</color>)点伤害。";
		UnlockLV = 40;
	}
	public static void SkillEffect(BaseSoldierClass who,int where,bool ifNewSkill){
		Timer.Wait (60,()=>{
			// With ifNewSkill false the chain never ends. With true it continues only while
			// Skills[3] is named "妖力"; otherwise the tick does nothing and the chain stops.
			if(ifNewSkill == false){
				//当不是 为自己解锁 时
				long addNum = (long)(who.ATK*who.AttCD * C_Date.Skill_CanShu);
				C_Client.change_Both (addNum);
				C_Client.show_SkillTxt (where, "妖力:<color=#ff0000>"+addNum.ToString()+"</color>");
				SkillEffect(who,where,false);
			}else if(who.Skills[3].SkillName == "妖力" ){
				//当是 为自己解锁 时
				long addNum = (long)(who.ATK*who.AttCD * C_Date.Skill_CanShu);
				C_Client.change_Both (addNum);
				C_Client.show_SkillTxt (where, "妖力:<color=#ff0000>"+addNum.ToString()+"</color>");
				SkillEffect(who,where,true);
			}
		});
	}
}
