/*
 * Soldier preset hired for 24906979542857 gold plus 3900 of ziYuan 5. It creates four skill
 * objects: one as TeXing and three filling Skills[0] through Skills[2].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_shengTianShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_ShenShengJiaChi_Class skill_ShenShengJiaChi = new Skill_ShenShengJiaChi_Class();
    Skill_WanZhu_Class skill_WanZhu = new Skill_WanZhu_Class();
    Skill_TianShiLianMeng_Class skill_TianShiLianMeng = new Skill_TianShiLianMeng_Class();


    public soldier_shengTianShi_Class()
    {
        Name = "圣天使";
        Description = "圣之天使，给予所有人力量与希望。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 1796670000;
        AttCD = 3.5f;

        // At about 2.5e13, this gold cost needs 64-bit or floating-point storage.
        costGold_GuYong = 24906979542857;

        ziYuan = 5;
        costZiYuan_GuYong = 3900;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_ShenShengJiaChi;
        Skills[1] = skill_WanZhu;
        // Index 2 is used here, so Skills must have a third slot.
        Skills[2] = skill_TianShiLianMeng;
        QuanZhong = 30;

    }
}
