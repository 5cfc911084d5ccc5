/*
 * Every 45 seconds, makes each soldier attack once through C_Server.oneAttack. It then calls
 * toProduceZiYuan for each of the first six Buildings entries whose value is positive.
 */
using UnityEngine;

public class Skill_WeiLaiLinJin_Class : BaseSkillClass {
	public Skill_WeiLaiLinJin_Class (){
		SkillName = "未来临今";
		SkillDescription = "未来的景象啊，提前来临吧！每45秒，使所有士兵攻击一次。同时，所有资源建筑收获一次。";
		UnlockLV = 30;
	}
	public static void SkillEffect(BaseSoldierClass who,int where){
		Timer.Wait (45, () => {
			// The next wait is scheduled before the work runs, which keeps the cycle repeating.
			// Each outside call starts one more independent chain.
			SkillEffect(who,where);
			for (int i = 0; i < C_Date.Soldiers.Count; i++) {
				C_Server.oneAttack(i);
				C_Client.show_SkillTxt(i,"未来临今:攻击一次");
			}
			for (int i = 0; i < 6; i++) {
				if ((int)(C_Date.Buildings [i]) > 0) {
					C_pan_ZiYuan.toProduceZiYuan (i, (int)(C_Date.Buildings [i]));
				}
			}
		});
	}
}
