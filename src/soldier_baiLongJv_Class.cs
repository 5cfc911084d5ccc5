/*
 * Sets one mercenary's starting stats, costs and skills in its constructor. Each instance owns its
 * three skill objects: skill_Wu goes into TeXing, and the other two into Skills[0] and Skills[1].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_baiLongJv_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_LongWei_Class skill_LongWei = new Skill_LongWei_Class();
    Skill_LongZhiKangZheng_Class skill_LongZhiKangZheng = new Skill_LongZhiKangZheng_Class();

    public soldier_baiLongJv_Class()
    {
        Name = "白龙驹";
        Description = "傲视万物的圣空龙化身。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        // 3,500,000,000 is beyond int range, which the long ATK holds.
        ATK = 3500000000;
        AttCD = 4;

        // Hiring costs neither gold nor resource. Raising attack or cutting cooldown each costs
        // 30,000,000,000,000 gold.
        costGold_GuYong = 0;
        costGold_AddATK = 30000000000000;
        costGold_costAttCD = 30000000000000;

        ziYuan = 6;
        costZiYuan_GuYong = 0;
        costZiYuan_AddATK = 0;
        costZiYuan_costAttCD = 0;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_LongWei;
        Skills[1] = skill_LongZhiKangZheng;
        // AddHowATK is half the starting ATK; no other soldier class in this document sets it.
        AddHowATK = 1750000000;
        QuanZhong = 20;
    }
}
