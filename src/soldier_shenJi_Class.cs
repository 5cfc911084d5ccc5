/*
 * Defines a soldier type that also sets its own AddATK and costAttCD costs: 12000000000000 gold
 * each and no ziYuan. It has costGold_GuYong 0 and AddHowATK 500000000, half of its ATK of
 * 1000000000.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_shenJi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_JinJi_Class skill_JinJi = new Skill_JinJi_Class();
    Skill_JiMingPoXiao_Class skill_JiMingPoXiao = new Skill_JiMingPoXiao_Class();

    public soldier_shenJi_Class()
    {
        Name = "神鸡";
        Description = "神兽之一，能带来无尽的财富。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 1000000000;
        AttCD = 4;

        costGold_GuYong = 0;
        // A long literal, beyond int range.
        costGold_AddATK = 12000000000000;
        costGold_costAttCD = 12000000000000;

        ziYuan = 6;
        costZiYuan_GuYong = 0;
        costZiYuan_AddATK = 0;
        costZiYuan_costAttCD = 0;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_JinJi;
        Skills[1] = skill_JiMingPoXiao;
        AddHowATK = 500000000;
        QuanZhong = 20;
    }
}
