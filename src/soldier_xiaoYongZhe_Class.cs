/*
 * Defines the one soldier type in these files that starts with isBeGuYong true. It has
 * costGold_GuYong 0, ATK 1, AttCD 2, AddHowATK 1, gold costs of 10 for both AddATK and costAttCD,
 * no ziYuan costs, and two skills.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_xiaoYongZhe_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_ChengZhangOne_Class skill_ChengZhangOne = new Skill_ChengZhangOne_Class();
    Skill_ChengZhangTwo_Class skill_ChengZhangTwo = new Skill_ChengZhangTwo_Class();

    public soldier_xiaoYongZhe_Class()
    {
        Name = "小勇者";
        Description = "初出茅庐的小勇者，与你一同挑战BOSS！";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 1;
        AttCD = 2;

        costGold_GuYong = 0;
        costGold_AddATK = 10;
        costGold_costAttCD = 10;

        ziYuan = 6;
        costZiYuan_GuYong = 0;
        costZiYuan_AddATK = 0;
        costZiYuan_costAttCD = 0;

        isBeGuYong = true;//一开始就已雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_ChengZhangOne;
        Skills[1] = skill_ChengZhangTwo;
        AddHowATK = 1;
        QuanZhong = 10;
    }
}
