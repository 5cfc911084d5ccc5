/*
 * Adds bread every 15 seconds by rescheduling itself from each callback, with no stop condition.
 * The amount 1 + LV/3 uses integer division and the level read at each tick, e.g. level 10 gives
 * 4.
 */
using UnityEngine;

public class Skill_PengRen_Class : BaseSkillClass
{
    public Skill_PengRen_Class() : base()
    {
        SkillName = "烹饪";
        SkillDescription = "厨子战士偶尔会休息下，做点东西吃一吃。每过15秒，+(<color=#9400D3>1+等级/3</color>)面包。";
        UnlockLV = 0;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        Timer.Wait(15, () =>
        {
            int addA = 1 + who.LV / 3;
            C_pan_ZiYuan.changeZiYuan((int)ZiYuanTypes.bread, addA);
            SkillEffect(who, where);
            C_Client.show_SkillTxt(where, "烹饪:面包+" + addA);
        });        
    }
}
