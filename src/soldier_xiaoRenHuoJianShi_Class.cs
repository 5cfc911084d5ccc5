/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 30000,
 * AttCD 3.0, costGold_GuYong 7500000, ziYuan 3 at costZiYuan_GuYong 200, and two skills,
 * Skill_YanJian_Class and Skill_YuJin_Class.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_xiaoRenHuoJianShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_YanJian_Class skill_YanJian = new Skill_YanJian_Class();
    Skill_YuJin_Class skill_YuJin = new Skill_YuJin_Class();

    public soldier_xiaoRenHuoJianShi_Class()
    {
        Name = "小人火剑士";
        Description = "小人国的火焰剑士。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 30000;
        AttCD = 3.0;

        costGold_GuYong = 7500000;

        ziYuan = 3;
        costZiYuan_GuYong = 200;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_YanJian;
        Skills[1] = skill_YuJin;
        QuanZhong = 15;
    }
}
