/*
 * Raises attack for the whole C_Date.Soldiers list on a self-rescheduling 10-second timer. Each
 * callback adds the caster's attack level times 17 to each soldier index, shows the amount, then
 * queues the next round. With ifNewSkill true, rounds continue only while Skills[3] still carries
 * this skill's name.
 */
using UnityEngine;

public class Skill_ShenShengJiaChi_Class : BaseSkillClass
{
    public Skill_ShenShengJiaChi_Class() : base()
    {
        SkillName = "神圣加持";
        SkillDescription = "感受神圣的庇护吧！每10秒，使所有士兵攻击力增加。(<color=#9400D3>增加量=圣天使攻击力等级*17</color>)";
        UnlockLV = 0;
    }

    public static void SkillEffect(BaseSoldierClass who, int where, bool ifNewSkill)
    {
        Timer.Wait(10, () =>
        {
            if (!ifNewSkill)
            {
                //增加攻击力方案
                int addATK = who.AddATK_LV * 17;
                // Every soldier gets the bonus, including the caster, e.g. attack level 10 gives
                // each +170.
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    C_pan_Soldier.public_addATK(i, addATK);
                }

                //显示
                C_Client.show_SkillTxt(where, "神圣加持:全军攻击力+" + addATK);
                SkillEffect(who, where, false);
            }
            else
            {
                // If slot 3 now holds a different skill, no bonus is given and no new wait is
                // queued, so the loop ends.
                if (who.Skills[3].SkillName == "神圣加持")
                {
                    //增加攻击力方案
                    int addATK = who.AddATK_LV * 17;
                    // Soldiers.Count is read at each tick, so soldiers added between rounds are
                    // included.
                    for (int i = 0; i < C_Date.Soldiers.Count; i++)
                    {
                        C_pan_Soldier.public_addATK(i, addATK);
                    }

                    //显示
                    C_Client.show_SkillTxt(where, "神圣加持:全军攻击力+" + addATK);
                    SkillEffect(who, where, true);
                }
            }
        });
    }
}
