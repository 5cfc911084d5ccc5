/*
 * Soldier preset with zero hire cost and the highest ATK shown. Attack and attack-speed upgrades
 * each cost 23601699155555 gold plus 5000 of ziYuan 2. It owns three skill objects: one as TeXing
 * and two in the first skill slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_lanYouLong_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_ShiNeng_Class skill_ShiNeng_Class = new Skill_ShiNeng_Class();
    Skill_XieTongGongJi_Class skill_XieTongGongJi_Class = new Skill_XieTongGongJi_Class();


    public soldier_lanYouLong_Class()
    {
        Name = "蓝幼龙";
        Description = "蓝龙莫洛斯之子，生长在冰之国度。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        // 3136670000 is above int.MaxValue, so ATK is wider than int.
        ATK = 3136670000;
        AttCD = 4.5f;

        costGold_GuYong = 0;

        costGold_AddATK = 23601699155555;
        costGold_costAttCD = 23601699155555;


        ziYuan = 2;
        costZiYuan_GuYong = 0;
        costZiYuan_AddATK = 5000;
        costZiYuan_costAttCD = 5000;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_ShiNeng_Class;
        Skills[1] = skill_XieTongGongJi_Class;
        // AddHowATK is half of ATK: 3136670000 / 2 = 1568335000.
        AddHowATK = 1568335000;
        QuanZhong = 20;


    }
}
