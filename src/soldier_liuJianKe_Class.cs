/*
 * Defines a soldier type with two skills, Skill_QianNengJiFa_Class and
 * Skill_LiLiangYongXian_Class. Its constructor overwrites BaseSoldierClass's values with ATK
 * 1500000, AttCD 3.0, costGold_GuYong 1500000000, ziYuan 6 and costZiYuan_GuYong 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_liuJianKe_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_QianNengJiFa_Class skill_QianNengJiFa = new Skill_QianNengJiFa_Class();
    Skill_LiLiangYongXian_Class skill_LiLiangYongXian = new Skill_LiLiangYongXian_Class();

    public soldier_liuJianKe_Class()
    {
        Name = "柳剑客";
        Description = "隐居柳林的剑客，潜力无穷。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 1500000;
        AttCD = 3.0;

        // Still within int range, which ends at 2147483647.
        costGold_GuYong = 1500000000;

        ziYuan = 6;
        costZiYuan_GuYong = 0;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_QianNengJiFa;
        Skills[1] = skill_LiLiangYongXian;
        QuanZhong = 20;
    }
}
