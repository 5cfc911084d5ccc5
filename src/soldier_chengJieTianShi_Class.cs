/*
 * Sets one mercenary's starting stats and hiring cost. TeXing gets skill_Wu, and only Skills[0] is
 * filled, with the ChengJie skill, so slots 1 to 3 stay null.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_chengJieTianShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_ChengJie_Class skill_ChengJie = new Skill_ChengJie_Class();

    public soldier_chengJieTianShi_Class()
    {
        Name = "惩戒天使";
        Description = "执掌惩戒的天使。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 100000000;
        AttCD = 3.8;

        // 700,000,000,000 gold needs the long property.
        costGold_GuYong = 700000000000;

        ziYuan = 5;
        costZiYuan_GuYong = 1100;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_ChengJie;
        QuanZhong = 30;
    }
}
