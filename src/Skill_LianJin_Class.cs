/*
 * Pays gold on a self-rescheduling timer. Each Timer.Wait callback pays a random amount based on
 * attack level, shows it, then calls SkillEffect again to queue the next payment. With ifNewSkill
 * false, the loop has no stop condition.
 */
using UnityEngine;

public class Skill_LianJin_Class : BaseSkillClass
{
    public Skill_LianJin_Class() : base()
    {
        SkillName = "炼金";
        SkillDescription = "每8秒随机获得(<color=#9400D3>攻击力等级*22500~攻击力等级*32500</color>)金币。";
        UnlockLV = 20;
    }

    public static void SkillEffect(BaseSoldierClass who, int where, bool ifNewSkill)
    {
        Timer.Wait(8, () =>
        {
            if (!ifNewSkill)
            {
                // Random.Range's int upper bound is exclusive, hence the +1, e.g. attack level 2
                // yields 45000 to 65000 inclusive.
                long addG = Random.Range(who.AddATK_LV * 22500, who.AddATK_LV * 32500 + 1);
                C_Client.add_Gold(addG);
                C_Client.show_SkillTxt(where, "炼金:金币+" + addG);
                SkillEffect(who, where, false);
            }
            else
            {
                // If slot 3 now holds a different skill, nothing is paid and no new wait is
                // queued, so the loop ends.
                if (who.Skills[3].SkillName == "炼金")
                {
                    long addG = Random.Range(who.AddATK_LV * 22500, who.AddATK_LV * 32500 + 1);
                    C_Client.add_Gold(addG);
                    C_Client.show_SkillTxt(where, "炼金:金币+" + addG);
                    SkillEffect(who, where, true);
                }
            }
        });
    }
}
