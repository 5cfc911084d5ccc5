/*
 * Sets one mercenary's starting stats and hiring cost. Unlike the others here, TeXing gets a real
 * skill object, skill_YongJin, and Skills[0] and Skills[1] hold ShiLiang and BaoFu.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_chiEGui_Class : BaseSoldierClass
{
    Skill_YongJin_Class skill_YongJin = new Skill_YongJin_Class();
    Skill_ShiLiang_Class skill_ShiLiang = new Skill_ShiLiang_Class();
    Skill_BaoFu_Class skill_BaoFu = new Skill_BaoFu_Class();

    public soldier_chiEGui_Class()
    {
        Name = "赤恶鬼";
        Description = "贪吃的赤色恶鬼，吃饱了才有力气。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 600000;
        AttCD = 4.0;

        costGold_GuYong = 400000000;

        // Resource 0 with a hiring cost of 400 of it.
        ziYuan = 0;
        costZiYuan_GuYong = 400;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_YongJin;
        Skills[0] = skill_ShiLiang;
        Skills[1] = skill_BaoFu;
        QuanZhong = 18;
    }
}
