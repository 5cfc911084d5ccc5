/*
 * On each attack, grants a random amount of gold between 20 and 100 times the attack level. The +1
 * makes the top inclusive, e.g. level 5 gives 100 to 500.
 */
using UnityEngine;

public class Skill_LueDuo_Class : BaseSkillClass
{
    public Skill_LueDuo_Class() : base()
    {
        SkillName = "掠夺";
        SkillDescription = "每次攻击时，随机获得(<color=#9400D3>攻击力等级*20~攻击力等级*100</color>)金币。";
        UnlockLV = 20;
    }

    //攻击时触发
    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        long addG = Random.Range(who.AddATK_LV * 20, who.AddATK_LV * 100 + 1);
        C_Client.add_Gold(addG);
        C_Client.show_SkillTxt(where, "掠夺:金币+" + addG);
    }
}
