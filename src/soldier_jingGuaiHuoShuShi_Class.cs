/*
 * Defines a soldier type with two skills. After BaseSoldierClass's constructor, the body sets ATK
 * 2500, AttCD 3.8, costGold_GuYong 180000, ziYuan 3 and costZiYuan_GuYong 60, then fills Skills[0]
 * and Skills[1].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_jingGuaiHuoShuShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_LieYanShu_Class skill_LieYanShu = new Skill_LieYanShu_Class();
    Skill_HuoYanBengFa_Class skill_HuoYanBengFa = new Skill_HuoYanBengFa_Class();

    public soldier_jingGuaiHuoShuShi_Class()
    {
        Name = "精怪火术士";
        Description = "掌握火焰法术的精怪。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 2500;
        AttCD = 3.8;

        costGold_GuYong = 180000;

        ziYuan = 3;
        costZiYuan_GuYong = 60;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_LieYanShu;
        // Skills must already have a second slot when this body runs.
        Skills[1] = skill_HuoYanBengFa;
        QuanZhong = 14;
    }
}
