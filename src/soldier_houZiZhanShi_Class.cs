/*
 * Sets one mercenary's starting stats and hiring cost. TeXing gets skill_Wu, and only Skills[0] is
 * filled, with LiangGenXiangJiao.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_houZiZhanShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_LiangGenXiangJiao_Class skill_LiangGenXiangJiao = new Skill_LiangGenXiangJiao_Class();

    public soldier_houZiZhanShi_Class()
    {
        Name = "猴子战士";
        Description = "身手敏捷的猴子，最爱香蕉。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 300;
        AttCD = 3.0;

        // Hiring costs 15,000 gold plus 50 of resource 0.
        costGold_GuYong = 15000;

        ziYuan = 0;
        costZiYuan_GuYong = 50;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_LiangGenXiangJiao;
        QuanZhong = 13;
    }
}
