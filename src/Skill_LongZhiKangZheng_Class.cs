/*
 * Registers this skill's name in C_Date.commonSkills and does nothing else; no damage value is
 * touched here.
 */
using UnityEngine;

public class Skill_LongZhiKangZheng_Class : BaseSkillClass
{
    public Skill_LongZhiKangZheng_Class() : base()
    {
        SkillName = "龙之抗争";
        SkillDescription = "所有对龙BOSS的伤害结果增加30%。";
        UnlockLV = 0;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        C_Date.commonSkills.Add("龙之抗争");
    }
}
