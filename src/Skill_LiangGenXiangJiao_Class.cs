/*
 * Makes two independent rolls on each attack, so both effects can fire at once. The 20% roll deals
 * damage scaled by C_Date.Skill_CanShu, and the 15% roll adds twice the attack level as attack.
 */
using UnityEngine;

public class Skill_LiangGenXiangJiao_Class : BaseSkillClass
{
    public Skill_LiangGenXiangJiao_Class() : base()
    {
        SkillName = "两根香蕉";
        SkillDescription = "猴子战士攻击时，有20%概率投掷一根香蕉，造成额外(<color=#9400D3>攻击力等级*20</color>)点伤害；同时有15%概率自己吃下一根香蕉，增加自身(<color=#9400D3>攻击力等级*2</color>)点攻击力。";
        UnlockLV = 15;
    }

    //攻击时触发
    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        if (Random.Range(1, 101) <= 20)
        {
            // E.g. attack level 10 with Skill_CanShu 1.3 gives 10*20*1.3 = 260 damage, truncated
            // to long.
            long damage = (long)(who.AddATK_LV * 20 * C_Date.Skill_CanShu);
            C_Client.change_Both(damage);
            C_Client.show_SkillTxt(where, "香蕉1:<color=#ff0000>" + damage + "</color>");
        }

        if (Random.Range(1, 101) <= 15)
        {
            long addATK = who.AddATK_LV * 2;
            C_pan_Soldier.public_addATK(where, addATK);
            C_Client.show_SkillTxt(where, "香蕉2:攻击力+" + addATK);
        }
    }
}
