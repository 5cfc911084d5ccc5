/*
 * Sets one mercenary's starting stats, with ATK 5 and cooldown 4.0. TeXing gets skill_Wu, and the
 * cooking skills fill Skills[0] and Skills[1]; slots 2 and 3 stay null.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_chuZiZhanShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_PengRen_Class skill_PengRen = new Skill_PengRen_Class();
    Skill_ShenZhiChuShi_Class skill_ShenZhiChuShi = new Skill_ShenZhiChuShi_Class();

    public soldier_chuZiZhanShi_Class()
    {
        Name = "厨子战士";
        Description = "会做饭的战士，战斗之余不忘下厨。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 5;
        AttCD = 4.0;

        // Hiring costs 200 gold and no resource.
        costGold_GuYong = 200;

        ziYuan = 0;
        costZiYuan_GuYong = 0;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_PengRen;
        Skills[1] = skill_ShenZhiChuShi;
        QuanZhong = 10;
    }
}
