/*
 * Defines a soldier type whose constructor overwrites the values BaseSoldierClass set: ATK 90000,
 * AttCD 2.0, costGold_GuYong 30000000, ziYuan 6 at costZiYuan_GuYong 0, and Skill_JiSu_Class in
 * Skills[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_jiRenZhe_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_JiSu_Class skill_JiSu = new Skill_JiSu_Class();

    public soldier_jiRenZhe_Class()
    {
        Name = "疾忍者";
        Description = "来无影去无踪的忍者。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 90000;
        AttCD = 2.0;

        costGold_GuYong = 30000000;

        ziYuan = 6;
        costZiYuan_GuYong = 0;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_JiSu;
        QuanZhong = 18;
    }
}
