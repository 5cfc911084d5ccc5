/*
 * Adds 500 attack and shows a message, only when SkillEffect runs with the soldier at exactly
 * level 40; at any other level the call does nothing.
 */
using UnityEngine;

public class Skill_QianNengJiFa_Class : BaseSkillClass
{
    public Skill_QianNengJiFa_Class() : base()
    {
        SkillName = "潜能激发";
        SkillDescription = "攻击力额外增加500。";
        UnlockLV = 40;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        if (who.LV == 40)
        {
            C_pan_Soldier.public_addATK(where, 500);
            C_Client.show_SkillTxt(where, "潜能激发:攻击力+500");
        }
    }
}
