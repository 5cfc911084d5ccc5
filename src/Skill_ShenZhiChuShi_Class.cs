/*
 * Every 13 seconds adds 1 + LV/3 to each of the resource indices 0–5 through
 * C_pan_ZiYuan.changeZiYuan, e.g. level 150 gives 51 each. It then queues the next round, with no
 * stop condition.
 */
using UnityEngine;

public class Skill_ShenZhiChuShi_Class : BaseSkillClass
{
    public Skill_ShenZhiChuShi_Class() : base()
    {
        SkillName = "神之厨师";
        SkillDescription = "神之厨师，料理万物。每过13秒，+(<color=#9400D3>1+等级/3</color>)所有资源。";
        UnlockLV = 150;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        Timer.Wait(13, () =>
        {
            int addA = 1 + who.LV / 3;
            for (int i = 0; i < 6; i++)
            {
                C_pan_ZiYuan.changeZiYuan(i, addA);    
            }
            C_Client.show_SkillTxt(where, "所有资源+" + addA);
            SkillEffect(who, where);
        });
    }
}
