/*
 * SkillEffect only registers this skill's name in C_Date.commonSkills. SkillEffect_commonSkill
 * gives the amount how as attack to one soldier named "蓝幼龙".
 */
using UnityEngine;

public class Skill_ShiNeng_Class : BaseSkillClass
{
    public Skill_ShiNeng_Class() : base()
    {
        SkillName = "食能";
        SkillDescription = "每当建筑生产资源时，蓝幼龙获得等额的攻击力。";
        UnlockLV = 0;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        C_Date.commonSkills.Add("食能");
    }

    public static void SkillEffect_commonSkill(int whichZiYuan, long how)
    {
        for (int i = 0; i < C_Date.Soldiers.Count; i++)
        {
            // The break means only the first matching soldier in list order gains attack; with no
            // match, nothing happens.
            if (C_Date.Soldiers[i].Name == "蓝幼龙")
            {
                long addATK = how;
                C_pan_Soldier.public_addATK(i, addATK);
                C_Client.show_SkillTxt(i, "食能:攻击力+" + addATK);
                break;
            }
        }
    }
}
