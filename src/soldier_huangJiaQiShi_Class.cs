/*
 * Sets one mercenary's starting stats and hiring cost. TeXing gets skill_Wu, and TongJun and
 * ChongFeng fill Skills[0] and Skills[1].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_huangJiaQiShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_TongJun_Class skill_TongJun = new Skill_TongJun_Class();
    Skill_ChongFeng_Class skill_ChongFeng = new Skill_ChongFeng_Class();

    public soldier_huangJiaQiShi_Class()
    {
        Name = "皇家骑士";
        Description = "王国的精锐骑士，统领一方军队。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 25000;
        AttCD = 3.4;

        // Hiring costs 5,800,000 gold plus 180 of resource 1.
        costGold_GuYong = 5800000;

        ziYuan = 1;
        costZiYuan_GuYong = 180;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_TongJun;
        Skills[1] = skill_ChongFeng;
        QuanZhong = 15;
    }
}
