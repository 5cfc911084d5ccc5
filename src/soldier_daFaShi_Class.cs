/*
 * Soldier preset hired for 854421350000 gold plus 1300 of ziYuan 4. It creates three skill
 * objects, assigning one to TeXing and two to Skills[0] and Skills[1].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_daFaShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_DaMoBao_Class skill_DaMoBao = new Skill_DaMoBao_Class();
    Skill_MoFaLingYu_Class skill_MoFaLingYu = new Skill_MoFaLingYu_Class();
    public soldier_daFaShi_Class()
    {
        Name = "大法师";
        Description = "手持古老而神秘的法杖，拥有无比强大的魔法力量。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 117770000;
        // 4.3 is a double literal, so this line compiles only because AttCD is a double; float
        // values elsewhere widen to it.
        AttCD = 4.3;

        costGold_GuYong = 854421350000;

        ziYuan = 4;
        costZiYuan_GuYong = 1300;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_DaMoBao;
        Skills[1] = skill_MoFaLingYu;
        QuanZhong = 30;

    }
}
