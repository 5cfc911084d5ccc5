/*
 * Lowers a soldier's attack interval by 0.001 for each attack-speed upgrade once the skill is
 * registered. SkillEffect adds the skill name to C_Date.commonSkills, and SkillEffect_commonSkill
 * applies the cut, rounds the result to four decimals and keeps the interval from going below
 * 0.02.
 */
using UnityEngine;

public class Skill_JiSuLengQue_Class : BaseSkillClass
{
    public Skill_JiSuLengQue_Class()
    {
        SkillName = "极速冷却";
        SkillDescription = "每当一个士兵升级攻击速度时，使该士兵的攻击间隔额外-0.001秒。";
        UnlockLV = 5;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        // Only level 5 registers the skill, so calls at any other level leave commonSkills
        // unchanged.
        if (who.LV == 5)
        {
            C_Date.commonSkills.Add("极速冷却");
        }
    }

    public static void SkillEffect_commonSkill(BaseSoldierClass who, int where)
    {
        if (who.AttCD - 0.001 > 0.02)                     //限制攻击间隔最低值为0.02
        {
            who.AttCD -= theFourLittleNum(0.001);
            // Rounding after the subtraction drops floating residue, e.g. 0.0513 - 0.001 is stored
            // as 0.0503.
            who.AttCD = theFourLittleNum(who.AttCD);
            C_pan_Soldier.showSoldierDate(where);
            C_Client.show_SkillTxt(where, "极速冷却:攻击间隔-0.001");
        }
        else
        {
            // E.g. 0.0205 - 0.001 is 0.0195, which is not above 0.02, so the interval is set to
            // 0.02 instead.
            who.AttCD = 0.02;
            C_pan_Soldier.showSoldierDate(where);
            C_Client.show_SkillTxt(where, "攻击速度已达到极限！");
        }
    }

    /// <summary>
    /// Rounds to four decimals, e.g. 0.12349 becomes 0.1235, so an interval stored just below its
    /// four-decimal value (1.9395999999999998) keeps it.
    /// </summary>
    private static double theFourLittleNum(double anum)
    {
        return (int)(anum * 10000d + 0.5) * 0.0001;
    }
}
