/*
 * Defines a soldier type that, unlike the others here, uses Skill_ZhongZhuang_Class as TeXing. Its
 * constructor sets ATK 30000000, AttCD 6.0, ziYuan 3 with costZiYuan_GuYong 800, and two skills.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_rongYanMoXiang_Class : BaseSoldierClass
{
    Skill_ZhongZhuang_Class skill_ZhongZhuang = new Skill_ZhongZhuang_Class();
    Skill_ShiYan_Class skill_ShiYan = new Skill_ShiYan_Class();
    Skill_RongYanJianZao_Class skill_RongYanJianZao = new Skill_RongYanJianZao_Class();

    public soldier_rongYanMoXiang_Class()
    {
        Name = "熔岩魔像";
        Description = "由熔岩铸成的魔像。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 30000000;
        AttCD = 6.0;

        // This is above int's 2147483647, so it is a long literal and costGold_GuYong must accept
        // long values.
        costGold_GuYong = 90000000000;

        ziYuan = 3;
        costZiYuan_GuYong = 800;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_ZhongZhuang;
        Skills[0] = skill_ShiYan;
        Skills[1] = skill_RongYanJianZao;
        QuanZhong = 25;
    }
}
