/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 31000,
 * AttCD 3.0, costGold_GuYong 7900000, ziYuan 2 at costZiYuan_GuYong 200, and
 * Skill_BingHunFuLi_Class in Skills[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_xiaoRenBingHunShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_BingHunFuLi_Class skill_BingHunFuLi = new Skill_BingHunFuLi_Class();

    public soldier_xiaoRenBingHunShi_Class()
    {
        Name = "小人冰魂使";
        Description = "小人国的冰魂使者，能吸收冰霜之力。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 31000;
        AttCD = 3.0;

        costGold_GuYong = 7900000;

        ziYuan = 2;
        costZiYuan_GuYong = 200;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_BingHunFuLi;
        QuanZhong = 15;
    }
}
