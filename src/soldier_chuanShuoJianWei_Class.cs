/*
 * Soldier preset bought with 969195450000 gold plus 6000 of ziYuan 1. It owns three skill objects:
 * one set as TeXing and two filling the first two skill slots.
 */
using UnityEngine;
using UnityEngine.UI;


public class soldier_chuanShuoJianWei_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_QuanNeng_Class skill_QuanNeng = new Skill_QuanNeng_Class();
    Skill_ChuanShuoZhiJian_Class skill_ChuanShuoZhiJian = new Skill_ChuanShuoZhiJian_Class();

    public soldier_chuanShuoJianWei_Class()
    {
        Name = "传说剑卫";
        Description = "传说中保护了整个大陆的剑卫。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 133590000;
        AttCD = 3.5f;

        // This gold value exceeds the 32-bit int range, so the gold cost fields are 64-bit or
        // floating-point.
        costGold_GuYong = 969195450000;

        ziYuan = 1;
        costZiYuan_GuYong = 6000;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_QuanNeng;
        Skills[1] = skill_ChuanShuoZhiJian;
        QuanZhong = 30;

    }
}
