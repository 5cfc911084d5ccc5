/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 18000,
 * AttCD 3.2, costGold_GuYong 3600000, ziYuan 4 at costZiYuan_GuYong 150, and Skill_JieShi_Class in
 * Skills[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_yanWuZhanShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_JieShi_Class skill_JieShi = new Skill_JieShi_Class();

    public soldier_yanWuZhanShi_Class()
    {
        Name = "烟雾战士";
        Description = "藏身烟雾之中的战士，善于借势。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 18000;
        AttCD = 3.2;

        costGold_GuYong = 3600000;

        ziYuan = 4;
        costZiYuan_GuYong = 150;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_JieShi;
        QuanZhong = 15;
    }
}
