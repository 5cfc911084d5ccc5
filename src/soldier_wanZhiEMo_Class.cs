/*
 * Defines the only soldier type here with three skills. It also sets its own AddATK and costAttCD
 * costs (19687842840000 gold and 6000 ziYuan each), costGold_GuYong 0, and AddHowATK 1498335000,
 * half of ATK 2996670000.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_wanZhiEMo_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_MoZhiChanDou_Class skill_MoZhiChanDou = new Skill_MoZhiChanDou_Class();
    Skill_WanMoZhiLi_Class skill_WanMoZhiLi = new Skill_WanMoZhiLi_Class();
    Skill_GuangYuAn_Class skill_GuangYuAn = new Skill_GuangYuAn_Class();

    public soldier_wanZhiEMo_Class()
    {
        Name = "万之恶魔";
        Description = "传说是万魔之子，受圣天使所感化。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        // 2996670000 exceeds int's 2147483647, so ATK must accept long values.
        ATK = 2996670000;
        AttCD = 5;

        costGold_GuYong = 0;
        costGold_AddATK = 19687842840000;
        costGold_costAttCD = 19687842840000;

        ziYuan = 4;
        costZiYuan_GuYong = 0;
        costZiYuan_AddATK = 6000;
        costZiYuan_costAttCD = 6000;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_MoZhiChanDou;
        Skills[1] = skill_WanMoZhiLi;
        // Skills needs a third slot for this assignment.
        Skills[2] = skill_GuangYuAn;
        AddHowATK = 1498335000;
        QuanZhong = 20;
    }
}
