/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 250000,
 * AttCD 3.5, costGold_GuYong 120000000, ziYuan 4 at costZiYuan_GuYong 300, and two skills,
 * Skill_TunYue_Class and Skill_YaoLi_Class.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_yaTianGou_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_TunYue_Class skill_TunYue = new Skill_TunYue_Class();
    Skill_YaoLi_Class skill_YaoLi = new Skill_YaoLi_Class();

    public soldier_yaTianGou_Class()
    {
        Name = "鸦天狗";
        Description = "传说中会吞食月亮的妖怪。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 250000;
        AttCD = 3.5;

        costGold_GuYong = 120000000;

        ziYuan = 4;
        costZiYuan_GuYong = 300;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_TunYue;
        Skills[1] = skill_YaoLi;
        QuanZhong = 18;
    }
}
