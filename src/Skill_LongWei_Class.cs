/*
 * Only adds this skill's name to C_Date.commonSkills; no damage value is changed in this file.
 */
using UnityEngine;

public class Skill_LongWei_Class : BaseSkillClass
{
    public Skill_LongWei_Class() : base()
    {
        SkillName = "龙威";
        SkillDescription = "所有对非龙BOSS的伤害结果增加20%。";
        UnlockLV = 0;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        C_Date.commonSkills.Add("龙威");
    }
}
