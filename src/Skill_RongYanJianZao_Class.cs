/*
 * Every 90 seconds calls C_pan_ZiYuan.toBuild(3), queues the next round by calling SkillEffect
 * again, and shows a message. The loop has no stop condition.
 */
using UnityEngine;

public class Skill_RongYanJianZao_Class : BaseSkillClass
{
    public Skill_RongYanJianZao_Class() : base()
    {
        SkillName = "熔岩建造";
        SkillDescription = "每90秒，使烈焰之房等级+1。";
        UnlockLV = 45;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        Timer.Wait(90, () =>
        {
            C_pan_ZiYuan.toBuild(3);          //建造烈焰之房
            SkillEffect(who, where);
            C_Client.show_SkillTxt(where, "熔岩建造:升级了烈焰之房!");
        });
    }
}
