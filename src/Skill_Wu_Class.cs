/*
 * A skill holding only a name and description, with no effect method and UnlockLV not set.
 */
using UnityEngine;

public class Skill_Wu_Class : BaseSkillClass
{
    public Skill_Wu_Class() : base()
    {
        SkillName = "特性";
        SkillDescription = "无。";
    }
}
