/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 11000,
 * AttCD 2.8, costGold_GuYong 1500000, ziYuan 1 at costZiYuan_GuYong 120, and Skill_JiDong_Class in
 * Skills[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_renMaSheShou_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_JiDong_Class skill_JiDong = new Skill_JiDong_Class();

    public soldier_renMaSheShou_Class()
    {
        Name = "人马射手";
        Description = "半人半马的射手，来去如风。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 11000;
        AttCD = 2.8;

        costGold_GuYong = 1500000;

        ziYuan = 1;
        costZiYuan_GuYong = 120;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_JiDong;
        QuanZhong = 15;
    }
}
