/*
 * Grants extra gold equal to half the soldier's ATK, truncated toward zero by the cast, and shows
 * the amount. For example, ATK 15 gives 7.
 */
using UnityEngine;

public class Skill_PangDa_Class : BaseSkillClass
{
    public Skill_PangDa_Class() : base()
    {
        SkillName = "庞大";
        SkillDescription = "造成的伤害额外获得50%金币。";
        UnlockLV = 0;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        long addG = (long)(who.ATK * 0.5);
        C_Client.add_Gold(addG);
        C_Client.show_SkillTxt(where, "庞大:额外金币+" + addG);
    }
}
