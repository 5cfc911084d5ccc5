/*
 * Soldier preset hired for both gold and 3300 of ziYuan 2. It owns three skill objects: one goes
 * to TeXing and two to Skills[0] and Skills[1].
 */
using UnityEngine;
using UnityEngine.UI;

public class soldier_bingShuangNvHuang_Class : BaseSoldierClass
{
    /// <summary>
    /// Each soldier instance gets its own skill objects, created before the constructor body runs.
    /// </summary>
    Skill_Wu_Class skill_Wu = new Skill_Wu_Class();
    Skill_JiSuLengQue_Class skill_JiSuLengQue = new Skill_JiSuLengQue_Class();
    Skill_BingFengShiJie_Class skill_BingFengShiJie = new Skill_BingFengShiJie_Class();


    public soldier_bingShuangNvHuang_Class()
    {
        Name = "冰霜女皇";
        Description = "冰霜的主宰。";
        LV = 1;
        AddATK_LV = 1;
        costAttCD_LV = 1;
        ATK = 122880000;
        AttCD = 4;

        // Only hire costs are set here; upgrade costs and AddHowATK are not assigned in this
        // constructor.
        costGold_GuYong = 999014400000;

        ziYuan = 2;
        costZiYuan_GuYong = 3300;

        isBeGuYong = false;//一开始为未雇佣
        TeXing = skill_Wu;
        Skills[0] = skill_JiSuLengQue;
        Skills[1] = skill_BingFengShiJie;
        QuanZhong = 30;

    }
}
