/*
 * Skill unlocked at level 10. Its static effect rolls a 20% chance on each call and, on a hit,
 * applies bonus damage and shows a label.
 */
using UnityEngine;
using UnityEngine.UI;


public class Skill_ZhunXinYiJi_Class : BaseSkillClass
{
    public Skill_ZhunXinYiJi_Class()
    {
        SkillName = "准心一击";
        SkillDescription = "攻击时，有20%概率造成额外(<color=#9400D3>20+攻击力等级*10</color>)点伤害。";
        UnlockLV = 10;
    }




    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        // Range(1, 101) on ints returns 1 to 100, so the values 1 to 20 give exactly a 20% chance.
        if (UnityEngine.Random.Range(1, 101) <= 20)
        {
            // Example: AddATK_LV 3 and Skill_CanShu 1.5 give (30 + 20) * 1.5 = 75; the int cast
            // truncates any fraction.
            int damage = (int)((who.AddATK_LV * 10 + 20) * (float)C_Date.Skill_CanShu);

            C_Client.change_Both(damage);
            // The where argument is passed straight through to pick where the label appears.
            C_Client.show_SkillTxt(where, "准心一击:<color=#ff0000>" + damage.ToString() + "</color>");
        }
    }
}
