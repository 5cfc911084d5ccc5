/*
 * Defines a soldier type that also sets its own AddATK and costAttCD costs, 9000000000000 gold and
 * 6000 ziYuan each. It has costGold_GuYong 0, ATK 1696670000, AttCD 5 and two skills.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_shiZhiMoShen_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_GuoQuChongXian_Class skill_GuoQuChongXian = new Skill_GuoQuChongXian_Class();
    Skill_WeiLaiLinJin_Class skill_WeiLaiLinJin = new Skill_WeiLaiLinJin_Class();

    public soldier_shiZhiMoShen_Class()
    {
        Name = "时之魔神";
        Description = "掌控时间奥妙的魔神，由大法师通过时之魔阵召唤现身。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 1696670000;
        AttCD = 5;

        costGold_GuYong = 0;
        costGold_AddATK = 9000000000000;
        costGold_costAttCD = 9000000000000;

        ziYuan = 4;
        costZiYuan_GuYong = 0;
        costZiYuan_AddATK = 6000;
        costZiYuan_costAttCD = 6000;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_GuoQuChongXian;
        Skills[1] = skill_WeiLaiLinJin;
        // Exactly half of ATK, since 848335000 × 2 = 1696670000; shenJi and wanZhiEMo use the same
        // ratio.
        AddHowATK = 848335000;
        QuanZhong = 20;
    }
}
