/*
 * On each attack, deals 100 times the holy resource as damage through C_Client.change_Both. Unlike
 * the timed damage skills, it does not apply Skill_CanShu.
 */
using UnityEngine;

public class Skill_ShengJieZhiLi_Class : BaseSkillClass
{
    public Skill_ShengJieZhiLi_Class() : base()
    {
        SkillName = "圣洁之力";
        SkillDescription = "攻击时附加额外(<color=#9400D3>神圣量*100</color>)点伤害。";
        UnlockLV = 30;
    }

    //攻击时触发
    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        // Casting to long before multiplying keeps the product in 64-bit arithmetic.
        long damage = (long)C_Date.ZiYuans[(int)ZiYuanTypes.holy] * 100;
        C_Client.change_Both(damage);
        C_Client.show_SkillTxt(where, "圣洁之力:<color=#ff0000>" + damage + "</color>");
    }
}
