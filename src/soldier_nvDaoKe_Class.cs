/*
 * Defines a soldier type: its constructor overwrites BaseSoldierClass's values with ATK 30, AttCD
 * 3.2, costGold_GuYong 1200, ziYuan 6 at costZiYuan_GuYong 0, and Skill_YiDaoLiu_Class in
 * Skills[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_nvDaoKe_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_YiDaoLiu_Class skill_YiDaoLiu = new Skill_YiDaoLiu_Class();

    public soldier_nvDaoKe_Class()
    {
        Name = "女刀客";
        Description = "刀法凌厉的女侠客。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 30;
        AttCD = 3.2;

        costGold_GuYong = 1200;

        ziYuan = 6;
        costZiYuan_GuYong = 0;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_YiDaoLiu;
        QuanZhong = 12;
    }
}
