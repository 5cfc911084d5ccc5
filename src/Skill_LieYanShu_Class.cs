/*
 * Deals damage on a self-rescheduling 30-second timer. Each callback applies three times the fire
 * resource, scaled by C_Date.Skill_CanShu, through C_Client.change_Both, queues the next round and
 * shows the number. With ifNewSkill true, rounds continue only while Skills[3] still carries this
 * skill's name.
 */
using UnityEngine;

public class Skill_LieYanShu_Class : BaseSkillClass
{
    public Skill_LieYanShu_Class() : base()
    {        
        SkillName = "烈焰术";
        SkillDescription = "每30秒施放一次灼热的烈焰术，造成(<color=#9400D3>烈焰量*3</color>)点伤害。";
        UnlockLV = 20;
    }

    public static void SkillEffect(BaseSoldierClass who, int where, bool ifNewSkill)
    {
        Timer.Wait(30, () =>
        {
            if (!ifNewSkill)
            {
                // The fire amount is read at each tick, so resource changes affect the next hit.
                // For example, 100 fire at factor 1.3 deals 390.
                long damage = (long)((long)C_Date.ZiYuans[(int)ZiYuanTypes.fire] * 3 * C_Date.Skill_CanShu);
                C_Client.change_Both(damage);
                SkillEffect(who, where, false);
                C_Client.show_SkillTxt(where, "烈焰术:<color=#ff0000>" + damage + "</color>");
            }
            else
            {
                if (who.Skills[3].SkillName == "烈焰术")
                {
                    long damage = (long)((long)C_Date.ZiYuans[(int)ZiYuanTypes.fire] * 3 * C_Date.Skill_CanShu);
                    C_Client.change_Both(damage);
                    SkillEffect(who, where, true);
                    C_Client.show_SkillTxt(where, "烈焰术:<color=#ff0000>" + damage + "</color>");
                }
            }
        });
    }
}
