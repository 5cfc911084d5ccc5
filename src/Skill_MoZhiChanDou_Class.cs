/*
 * Fires a burst of ten rapid attacks, started either by a 1-second countdown loop or by a 10% roll
 * on attack. Two static counters drive it: EffectCD blocks attack-triggered bursts for 30 ticks,
 * and AutoEffectCD forces a burst after 75 ticks without one. Every burst resets both counters.
 */
using UnityEngine;

public class Skill_MoZhiChanDou_Class : BaseSkillClass
{
    /// <summary>
    /// Both counters are static, so every soldier using this class reads and writes the same
    /// values.
    /// </summary>
    private static int EffectCD = 0;
    private static int AutoEffectCD = 75;

    public Skill_MoZhiChanDou_Class() : base()
    {
        SkillName = "魔之颤抖";
        SkillDescription = "万之恶魔有时会刹那间失去神圣的感化，恢复万魔本性。此时攻击速度达到<color=#9400D3>极限</color>，持续0.2秒。(攻击时10%概率触发，有30秒时间冷却。每75秒没触发过的话，必定触发)";
        UnlockLV = 0;
    }

    //自动计时触发
    public static void SkillEffect(BaseSoldierClass who, int where)
    {
        Timer.Wait(1, () =>
        {
            EffectCD--;
            AutoEffectCD--;
            // EffectCD keeps falling past zero while idle, which is why the attack path tests for
            // at or below zero.
            if (AutoEffectCD <= 0)
            {
                EffectCD = 30;
                AutoEffectCD = 75;
                MoZhiChanDou(who, where, 10);
                C_Client.show_SkillTxt(where, "魔之颤抖!");
            }
            SkillEffect(who, where);
        });
    }

    //攻击时触发
    public static void SkillEffect_Attack(BaseSoldierClass who, int where)
    {
        //判断CD
        if (EffectCD <= 0)
        {
            if (Random.Range(1, 101) <= 10)         //概率触发
            {
                EffectCD = 30;
                AutoEffectCD = 75;
                MoZhiChanDou(who, where, 10);
                C_Client.show_SkillTxt(where, "魔之颤抖!");
            }           
        }
    }

    //伤害到了一次计时
    private static void MoZhiChanDou(BaseSoldierClass who, int where, int how)
    {
        long tempATK = who.ATK;
        C_Server.oneAttack(where);
        C_Client.show_SkillTxt(where, "<color=#ff0000>" + tempATK + "</color>");
        // With how = 10, ten attacks run: the first at once and each later one 0.02 seconds after
        // the previous.
        how--;
        if (how > 0)
        {
            Timer.Wait(0.02f, () =>
            {
                MoZhiChanDou(who, where, how);
            });
        }
    }
}
