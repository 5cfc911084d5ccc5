/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 4000000,
 * AttCD 3.5, ziYuan 5 at costZiYuan_GuYong 500, and Skill_ShengJieZhiLi_Class in Skills[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_tianShiZhanShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_ShengJieZhiLi_Class skill_ShengJieZhiLi = new Skill_ShengJieZhiLi_Class();

    public soldier_tianShiZhanShi_Class()
    {
        Name = "天使战士";
        Description = "来自天界的战士，拥有圣洁之力。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 4000000;
        AttCD = 3.5;

        // Above int range, so this is a long literal.
        costGold_GuYong = 6000000000;

        ziYuan = 5;
        costZiYuan_GuYong = 500;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_ShengJieZhiLi;
        QuanZhong = 20;
    }
}
