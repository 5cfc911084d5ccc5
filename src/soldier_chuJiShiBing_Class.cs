/*
 * Sets the cheapest mercenary in this document: 120 gold to hire, ATK 3, cooldown 3.0. TeXing gets
 * skill_Wu, and the two experience skills fill Skills[0] and Skills[1].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_chuJiShiBing_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_JingYan_Class skill_JingYan = new Skill_JingYan_Class();
    Skill_ChuanShouJingYan_Class skill_ChuanShouJingYan = new Skill_ChuanShouJingYan_Class();

    public soldier_chuJiShiBing_Class()
    {
        Name = "初级士兵";
        Description = "刚入伍的新兵，战场经验尚浅。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 3;
        AttCD = 3.0;

        costGold_GuYong = 120;

        // Resource 6 comes with a resource hiring cost of 0.
        ziYuan = 6;
        costZiYuan_GuYong = 0;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_JingYan;
        Skills[1] = skill_ChuanShouJingYan;
        QuanZhong = 10;
    }
}
