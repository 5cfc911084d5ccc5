/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 900, AttCD
 * 3.3, costGold_GuYong 52000, ziYuan 1 and costZiYuan_GuYong 60, and puts Skill_LueDuo_Class in
 * Skills[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_jingGuaiZhanShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_LueDuo_Class skill_LueDuo = new Skill_LueDuo_Class();

    public soldier_jingGuaiZhanShi_Class()
    {
        Name = "精怪战士";
        Description = "山林中的精怪，喜欢抢夺财物。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 900;
        AttCD = 3.3;

        costGold_GuYong = 52000;

        ziYuan = 1;
        costZiYuan_GuYong = 60;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_LueDuo;
        QuanZhong = 14;
    }
}
