/*
 * On each attack, rolls a chance to make one more attack through C_Server.oneAttack. The chance
 * grows with attack level, shrinks with attack-speed level and is clamped to 15–50.
 */
using UnityEngine;

public class Skill_LianZhan_Class : BaseSkillClass
{
    public Skill_LianZhan_Class() : base()
    {
        SkillName = "连斩";
        SkillDescription = "攻击时有概率再次攻击一次（这个再次攻击亦可触发再次攻击），升级攻击力等级可增加概率，升级攻击速度会降低概率（最低15%，最高50%）。";
        UnlockLV = 20;
    }


    //攻击时触发
    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        // E.g. attack level 10 and speed level 0 give 1000/60 = 16; attack level 100 and speed
        // level 20 give 58, cut to 50.
        int tempCE = (who.AddATK_LV * 100 / (who.AddATK_LV + who.costAttCD_LV + 50));
        tempCE = (tempCE) > 50 ? 50 : tempCE;
        int chance = (tempCE) > 15 ? tempCE : 15;
        //概率触发
        if (Random.Range(1, 101) <= chance)
        {
            C_Server.oneAttack(where);
            C_Client.show_SkillTxt(where, "连斩！");
        }
    }
}
