/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 35000,
 * AttCD 3.2, costGold_GuYong 9000000, ziYuan 4 at costZiYuan_GuYong 200, and two skills,
 * Skill_LianJin_Class and Skill_MoChuang_Class.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_xiaoRenMoDaoShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_LianJin_Class skill_LianJin = new Skill_LianJin_Class();
    Skill_MoChuang_Class skill_MoChuang = new Skill_MoChuang_Class();

    public soldier_xiaoRenMoDaoShi_Class()
    {
        Name = "小人魔导士";
        Description = "小人国的魔导士，精通炼金与魔法。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 35000;
        AttCD = 3.2;

        costGold_GuYong = 9000000;

        ziYuan = 4;
        costZiYuan_GuYong = 200;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_LianJin;
        Skills[1] = skill_MoChuang;
        QuanZhong = 15;
    }
}
