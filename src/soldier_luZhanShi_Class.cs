/*
 * Cheap early soldier preset: hired for 4142 gold and 20 of ziYuan 0, ATK 100, attack interval
 * 3.6. It has one skill object in TeXing and one in slot 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_luZhanShi_Class : BaseSoldierClass
{
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_CongHui_Class skill_CongHui = new Skill_CongHui_Class();

    public soldier_luZhanShi_Class()
    {
        Name = "鹿战士";
        Description = "聪慧的鹿战士，靠脑子作战！";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 100;
        AttCD = 3.6;

        costGold_GuYong = 4142;


        ziYuan = 0;
        costZiYuan_GuYong = 20;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_CongHui;
        // QuanZhong is 13 here, and other presets use values between 11 and 30.
        QuanZhong = 13;
    }
}
