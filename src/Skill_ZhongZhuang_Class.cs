/*
 * Skill that holds only display text and unlock level zero, with no effect code.
 */
using UnityEngine;
using UnityEngine.UI;


public class Skill_ZhongZhuang_Class : BaseSkillClass
{
    public Skill_ZhongZhuang_Class()
    {
        SkillName = "重装";
        SkillDescription = "该单位攻击力惊人，但攻击速度十分缓慢。";
        UnlockLV = 0;
    }
}
