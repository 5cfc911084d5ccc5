/*
 * Low-tier archer preset: 354 gold to hire, every ziYuan cost zero, and ATK 10. The 20%
 * bonus-damage skill goes in slot 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_nvGongShou_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    /// <summary>
    /// That skill's static effect takes the soldier as an argument, so its extra damage grows with
    /// this unit's AddATK_LV.
    /// </summary>
    Skill_ZhunXinYiJi_Class skill_ZhunXinYiJi = new Skill_ZhunXinYiJi_Class();

    public soldier_nvGongShou_Class()
    {
        Name = "女弓手";
        Description = "迅捷的弓手，命中敌人弱点时将造成大量伤害。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 10;
        AttCD = 3.5f;

        costGold_GuYong = 354;


        ziYuan = 6;
        costZiYuan_GuYong = 0;
        costZiYuan_AddATK = 0;
        costZiYuan_costAttCD = 0;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_ZhunXinYiJi;
        QuanZhong = 11;

    }
}
