/*
 * Adds 20000000 attack through C_pan_Soldier.public_addATK and shows a message, only when
 * SkillEffect runs with the soldier at exactly level 150; at any other level it does nothing.
 */
using UnityEngine;

public class Skill_LiLiangYongXian_Class : BaseSkillClass
{
    public Skill_LiLiangYongXian_Class() : base()
    {
        SkillName = "力量涌现";
        SkillDescription = "攻击力额外增加20000000。";
        UnlockLV = 150;
    }

    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        if (who.LV == 150)
        {
            C_pan_Soldier.public_addATK(where, 20000000);
            C_Client.show_SkillTxt(where, "力量涌现:攻击力+20000000");
        }
    }
}
