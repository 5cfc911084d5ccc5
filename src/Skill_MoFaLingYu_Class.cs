/*
 * Raises the shared skill-damage factor C_Date.Skill_CanShu by 0.3 each time SkillEffect runs, so
 * repeated calls stack, and shows a message.
 */
using UnityEngine;

public class Skill_MoFaLingYu_Class : BaseSkillClass
{
    public Skill_MoFaLingYu_Class() : base()
    {
        SkillName = "魔法领域";
        SkillDescription = "所有士兵的技能伤害+30%。(包括有时间间隔的伤害技能、攻击时有概率触发的伤害技能)";
        UnlockLV = 45;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        C_Date.Skill_CanShu += 0.3f;
        C_Client.show_SkillTxt(where, "魔法领域:所有士兵的技能伤害+30%！");
    }
}
