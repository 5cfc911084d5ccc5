/*
 * Sets one mercenary's starting stats and hiring cost. TeXing gets skill_Wu, and FengSheng and
 * FengShou fill Skills[0] and Skills[1].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_fengShouTianShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_FengSheng_Class skill_FengSheng = new Skill_FengSheng_Class();
    Skill_FengShou_Class skill_FengShou = new Skill_FengShou_Class();

    public soldier_fengShouTianShi_Class()
    {
        Name = "丰收天使";
        Description = "带来丰收的天使。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 9000000;
        AttCD = 4.0;

        // 25,000,000,000 gold plus 600 of resource 5 to hire.
        costGold_GuYong = 25000000000;

        ziYuan = 5;
        costZiYuan_GuYong = 600;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_FengSheng;
        Skills[1] = skill_FengShou;
        QuanZhong = 20;
    }
}
