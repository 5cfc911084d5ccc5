/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 60000000,
 * AttCD 3.0, ziYuan 4 at costZiYuan_GuYong 1000, and two skills, Skill_LianZhan_Class and
 * Skill_YeHun_Class.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_yeJianKe_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_LianZhan_Class skill_LianZhan = new Skill_LianZhan_Class();
    Skill_YeHun_Class skill_YeHun = new Skill_YeHun_Class();

    public soldier_yeJianKe_Class()
    {
        Name = "夜剑客";
        Description = "黑夜中出没的剑客，剑招连绵不绝。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 60000000;
        AttCD = 3.0;

        // A long literal, above int range.
        costGold_GuYong = 300000000000;

        ziYuan = 4;
        costZiYuan_GuYong = 1000;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_LianZhan;
        Skills[1] = skill_YeHun;
        QuanZhong = 25;
    }
}
