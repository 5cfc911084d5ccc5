/*
 * Soldier preset with zero hire cost and very high attack. Upgrades cost gold plus 6000 of ziYuan
 * 0. It builds its own skill objects and places them in TeXing and the first skill slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_baQiDaShe_Class : BaseSoldierClass
{
    /// <summary>
    /// Field initializers run before the constructor body, so both skills exist when they are
    /// assigned below.
    /// </summary>
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_BaQi_Class skill_BaQi = new Skill_BaQi_Class();


    public soldier_baQiDaShe_Class()
    {
        Name = "八岐大蛇";
        Description = "远古凶兽，只有传说剑卫才能将其制服。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 1996670000;
        AttCD = 5;

        costGold_GuYong = 0;
        costGold_AddATK = 9687842840000;
        costGold_costAttCD = 9687842840000;


        ziYuan = 0;
        costZiYuan_GuYong = 0;
        costZiYuan_AddATK = 6000;
        costZiYuan_costAttCD = 6000;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_BaQi;
        // AddHowATK is half of ATK: 1996670000 / 2 = 998335000.
        AddHowATK = 998335000;
        QuanZhong = 20;

    }
}
