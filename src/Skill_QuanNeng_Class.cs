/*
 * Applies a cross-upgrade chosen by what. A value of 1 cuts the attack interval by 1%, truncated
 * to four decimals, with a floor of 0.02. A value of 2 adds the soldier's AddHowATK as attack, and
 * other values do nothing.
 */
using UnityEngine;

public class Skill_QuanNeng_Class : BaseSkillClass
{
    public Skill_QuanNeng_Class() : base()
    {
        SkillName = "全能";
        SkillDescription = "升级攻击力时，同时也会使攻击速度得到提升。升级攻击速度亦然。";
        UnlockLV = 0;
    }

    public static void SkillEffect(BaseSoldierClass who, int where, int what)
    {
        if (what == 1)          //如果是升级攻速
        {
            if (who.AttCD > 0.02)                            //限制攻击间隔最低值为0.02
            {
                // E.g. AttCD 1.0 gives a step of 0.01. AttCD 0.0201 gives 0.000201, truncated to
                // 0.0002, which would fall below 0.02, so the step becomes 0.0001 and the interval
                // lands on 0.02.
                double addAtkSpeedA = theFourLittleNum(who.AttCD * 0.01);
                if ((who.AttCD - addAtkSpeedA) < 0.02)      //如果减去之后比0.02还要小
                {
                    addAtkSpeedA = who.AttCD - 0.02;
                    who.AttCD = 0.02;
                }
                else
                {
                    who.AttCD -= addAtkSpeedA;
                }
                C_pan_Soldier.showSoldierDate(where);
                C_Client.show_SkillTxt(where, "全能:攻击间隔-" + addAtkSpeedA);
            }
            else
            {
                who.AttCD = 0.02;
            }
        }
        else if (what == 2)     //如果是升攻击
        {
            long addAtkA = who.AddHowATK;
            C_pan_Soldier.public_addATK(where, addAtkA);
            C_Client.show_SkillTxt(where, "全能:攻击力+" + addAtkA);
        }
    }

    /// <summary>
    /// Truncates rather than rounds, e.g. 0.12349 becomes 0.1234.
    /// </summary>
    private static double theFourLittleNum(double anum)
    {
        return (int)(anum * 10000d) * 0.0001;          //取小数点后四位
    }
}
