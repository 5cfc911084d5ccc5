/*
 * Defines a soldier type. The constructor body runs after BaseSoldierClass's constructor, so it
 * overwrites those values: ATK 6000, AttCD 3.5, costGold_GuYong 620000, ziYuan 1,
 * costZiYuan_GuYong 100, and Skill_DingTouChui_Class in Skills[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_huangJiaShiWei_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_DingTouChui_Class skill_DingTouChui = new Skill_DingTouChui_Class();

    public soldier_huangJiaShiWei_Class()
    {
        Name = "皇家侍卫";
        Description = "守护王城的侍卫，手持钉头锤。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 6000;
        AttCD = 3.5;

        costGold_GuYong = 620000;

        ziYuan = 1;
        costZiYuan_GuYong = 100;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_DingTouChui;
        QuanZhong = 14;
    }
}
