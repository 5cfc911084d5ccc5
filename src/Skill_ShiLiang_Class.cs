/*
 * On each attack, removes bread equal to ten times the level, but never more than the current
 * stock, and shows the amount.
 */
using UnityEngine;

public class Skill_ShiLiang_Class : BaseSkillClass
{
    public Skill_ShiLiang_Class() : base()
    {
        SkillName = "食粮";
        SkillDescription = "赤恶鬼每攻击一次，消耗(<color=#9400D3>等级*10</color>)个面包。";
        UnlockLV = 0;
    }

    //攻击时触发
    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        // E.g. level 5 with 35 bread: 35 is below 50, so 35 is used; with 0 bread, 0 is used.
        long useNum = ((long)C_Date.ZiYuans[(int)ZiYuanTypes.bread] < who.LV * 10 ? C_Date.ZiYuans[(int)ZiYuanTypes.bread] : who.LV * 10);
        C_pan_ZiYuan.changeZiYuan((int)ZiYuanTypes.bread, -1 * useNum);

        C_Client.show_SkillTxt(where, "食粮:面包-" + useNum);
    }
}
