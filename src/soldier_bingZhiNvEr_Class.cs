/*
 * Soldier preset with ATK 1, AddHowATK 1 and every gold cost zero. Hiring is free, and upgrades
 * are paid only in ziYuan 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_bingZhiNvEr_Class : BaseSoldierClass
{
    Skill_BingNv_Class skill_BingNv = new Skill_BingNv_Class();
    Skill_BingShe_Class skill_BingShe = new Skill_BingShe_Class();


    public soldier_bingZhiNvEr_Class()
    {
        Name = "冰之女儿";
        Description = "纯粹的冰霜体质，能源源不断地吹出冰花。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 1;
        AttCD = 1.5f;

        costGold_GuYong = 0;
        costGold_AddATK = 0;
        costGold_costAttCD = 0;


        ziYuan = 2;
        costZiYuan_GuYong = 0;
        // Attack upgrades cost 20 ziYuan, while attack-speed upgrades cost 2500.
        costZiYuan_AddATK = 20;
        costZiYuan_costAttCD = 2500;

        isBeGuYong = false;//一开始为未雇佣
        // Both skills fill slots in index order, starting at 0.
        Skills[0] = skill_BingNv;
        Skills[1] = skill_BingShe;
        AddHowATK = 1;
        QuanZhong = 20;

    }
}
