/*
 * Routes a soldier's skills to their effect classes at fixed moments: level start, level-up, ATK
 * or attack-cooldown upgrades, each attack, fourth-skill unlock and resource production. Each
 * public toCheckSkill_* method forwards to a private check method. That method reads the soldier
 * at index whox from C_Date.Soldiers, matches each unlocked skill's SkillName against string
 * literals and calls the matching Skill_*_Class method. The *_common variants scan the shared
 * C_Date.commonSkills name list instead. Skills[i].HaveFaDong marks a one-shot skill as fired, and
 * only checkSkill_LvUp and checkSkill_NewSkill test it before firing.
 */
using UnityEngine;

public class C_SpellSkill : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }


    //------------------------------------------
    //技能-在关卡开始时使用的技能
    public static void toCheckSkill_start(int whox)
    {
        checkSkill_start(whox);//关卡开始时才使用的技能
        toCheckSkill_NewSkill(whox);//第四技能解锁时可用的技能
    }

    //判断与检查技能-在关卡开始时使用的技能
    static void checkSkill_start(int whox)
    {
        // whox must be a valid index into C_Date.Soldiers. Only slots 0 to 2 are scanned here, so
        // Skills needs at least three entries, and an empty slot is null and skipped.
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        for (int i = 0; i < 3; i++)
        {
            // This method does not test HaveFaDong, so it calls these effects at every level start
            // once LV reaches UnlockLV. The flags set below do not stop that.
            if (uc.Skills[i] != null && uc.LV >= uc.Skills[i].UnlockLV)
            {
                // SkillName is compared with exact strings. A name that differs in any character
                // matches no case and is skipped.
                switch (uc.Skills[i].SkillName)
                {

                    case "烹饪"://猎龙战旗
                        Skill_PengRen_Class.SkillEffect(uc, whox);
                        break;

                    case "八岐"://通用满编军团影响
                        // The third argument is false for slots 0 to 2 and true when
                        // checkSkill_NewSkill fires the same skill from slot 3.
                        Skill_BaQi_Class.SkillEffect(uc, whox, false);
                        break;


                    case "过去重现"://通用满编军团影响
                        Skill_GuoQuChongXian_Class.SkillEffect(uc, whox);
                        break;


                    case "神圣加持":
                        Skill_ShenShengJiaChi_Class.SkillEffect(uc, whox, false);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "魔之颤抖":
                        Skill_MoZhiChanDou_Class.SkillEffect(uc, whox);
                        // 魔之颤抖 is flagged as fired here. checkSkill_Attack still calls its
                        // SkillEffect_Attack on every attack without testing the flag.
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "金鸡":
                        Skill_JinJi_Class.SkillEffect(uc, whox, false);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "食能":
                        Skill_ShiNeng_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    default:
                        break;
                }
            }
        }
    }




    //------------------------------------------
    //技能-关卡之间的升级之后使用的技能
    public static void toCheckSkill_LvUp(int whox)
    {
        // The fourth-slot check runs after this pass. A level-up that reaches both unlock levels
        // therefore fires slots 0 to 2 first.
        checkSkill_LvUp(whox);//等级提升后能够发动的技能（满足等级且未发动过）
        toCheckSkill_NewSkill(whox);
    }

    //判断或检查技能-关卡之间的升级之后使用的技能
    static void checkSkill_LvUp(int whox)
    {
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        for (int i = 0; i < 3; i++)
        {
            // The HaveFaDong test makes each of these a one-shot: the first level-up at or past
            // UnlockLV fires it and sets the flag, and later level-ups skip it. Example: with
            // UnlockLV 5, a jump from LV 3 to LV 7 still fires it once.
            if (uc.Skills[i] != null && uc.LV >= uc.Skills[i].UnlockLV && uc.Skills[i].HaveFaDong == false)
            {
                switch (uc.Skills[i].SkillName)
                {

                    case "潜能激发":
                        Skill_QianNengJiFa_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "聪慧"://通用满编军团影响
                        Skill_CongHui_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "冰封世界":
                        Skill_BingFengShiJie_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "经验":
                        Skill_JingYan_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "烈焰术":
                        Skill_LieYanShu_Class.SkillEffect(uc, whox, false);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "熔岩建造":
                        Skill_RongYanJianZao_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "魔创":
                        Skill_MoChuang_Class.SkillEffect(uc, whox, false);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "炼金":
                        Skill_LianJin_Class.SkillEffect(uc, whox, false);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "钉头锤":
                        Skill_DingTouChui_Class.SkillEffect(uc, whox, false);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "妖力":
                        Skill_YaoLi_Class.SkillEffect(uc, whox, false);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "丰盛":
                        Skill_FengSheng_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "大魔爆":
                        Skill_DaMoBao_Class.SkillEffect(uc, whox, false);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "魔法领域":
                        Skill_MoFaLingYu_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;


                    case "丰收":
                        Skill_FengShou_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "万主":
                        Skill_WanZhu_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "冰魂附力":
                        Skill_BingHunFuLi_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "极速冷却":
                        Skill_JiSuLengQue_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "惩戒":
                        Skill_ChengJie_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "未来临今":
                        Skill_WeiLaiLinJin_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "天使联盟":
                        Skill_TianShiLianMeng_Class.SkillEffect(uc, whox);
                        // 天使联盟 runs both SkillEffect and SkillEffect_LVUp and does not set
                        // HaveFaDong here. It therefore repeats on every level-up once unlocked.
                        Skill_TianShiLianMeng_Class.SkillEffect_LVUp(uc, whox);
                        break;

                    case "鸡鸣破晓":
                        Skill_JiMingPoXiao_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "协同攻击":
                        Skill_XieTongGongJi_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "传授经验":
                        Skill_ChuanShouJingYan_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "力量涌现":
                        Skill_LiLiangYongXian_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    case "神之厨师":
                        Skill_ShenZhiChuShi_Class.SkillEffect(uc, whox);
                        uc.Skills[i].HaveFaDong = true;
                        break;

                    default:
                        break;
                }
            }
        }
    }


    //------------------------------------------
    //技能-关卡之间的攻击力提升之后使用的技能
    public static void toCheckSkill_ATKLvUp(int whox)
    {
        checkSkill_ATKLvUp(whox);//攻击力力提升之后使的效果
    }

    //判断与检查技能-关卡之间的攻击力提升之后使使的效果
    static void checkSkill_ATKLvUp(int whox)
    {
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        // Unlike the start and level-up passes, this loop covers every slot up to Skills.Length,
        // fourth slot included. It ignores HaveFaDong, so these effects repeat on each ATK
        // upgrade.
        for (int i = 0; i < uc.Skills.Length; i++)
        {
            if (uc.Skills[i] != null && uc.LV >= uc.Skills[i].UnlockLV)
            {
                switch (uc.Skills[i].SkillName)
                {
                    case "成长I":
                        Skill_ChengZhangOne_Class.SkillEffect(uc, whox);
                        break;


                    case "全能":
                        // 全能 is shared with checkSkill_AttCDLvUp. The third argument is 1 here and
                        // 2 there.
                        Skill_QuanNeng_Class.SkillEffect(uc, whox, 1);
                        break;

                    default:
                        break;
                }
            }
        }
    }

    //------------------------------------------
    //技能-关卡之间的攻击冷却缩减之后使用的技能
    public static void toCheckSkill_AttCDLvUp(int whox)
    {
        checkSkill_AttCDLvUp(whox);//攻击冷却缩减之后使的效果
    }

    //判断与检查技能-关卡之间的攻击冷却缩减之后使使的效果
    static void checkSkill_AttCDLvUp(int whox)
    {
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        // Uses the same all-slot, unflagged scan as checkSkill_ATKLvUp, with 疾速 and 全能 as the
        // matching names.
        for (int i = 0; i < uc.Skills.Length; i++)
        {
            if (uc.Skills[i] != null && uc.LV >= uc.Skills[i].UnlockLV)
            {
                switch (uc.Skills[i].SkillName)
                {
                    case "疾速":
                        Skill_JiSu_Class.SkillEffect(uc, whox);
                        break;

                    case "全能":
                        Skill_QuanNeng_Class.SkillEffect(uc, whox, 2);
                        break;

                    default:
                        break;
                }
            }
        }
    }



    //------------------------------------------------------------

    //技能-发动攻击时使用的效果
    public static void toCheckSkill_Attack(int whox)
    {
        checkSkill_Attack(whox);//攻击时使用的效果
    }

    //判断或检查技能-发动攻击时使用的效果
    static void checkSkill_Attack(int whox)
    {
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        // Each call matches every unlocked skill in any slot with no HaveFaDong test, so these
        // effects can fire on every attack.
        for (int i = 0; i < uc.Skills.Length; i++)
        {
            // A skill whose name has no case here, such as the level-up ones, falls to default and
            // does nothing on attack.
            if (uc.Skills[i] != null && uc.LV >= uc.Skills[i].UnlockLV)
            {
                switch (uc.Skills[i].SkillName)
                {

                    case "成长II":
                        // Matching follows slot order, so when several attack skills are unlocked
                        // their effects run in the order they sit in Skills.
                        Skill_ChengZhangTwo_Class.SkillEffect(uc, whox);//恶魔王种军团-技 成长-II
                        break;


                    case "准心一击":
                        Skill_ZhunXinYiJi_Class.SkillEffect(uc, whox);//通用满编军团影响  被动效果
                        break;

                    case "连斩":
                        Skill_LianZhan_Class.SkillEffect(uc, whox);//被动褪色的军团-技 连斩
                        break;

                    case "夜魂":
                        Skill_YeHun_Class.SkillEffect(uc, whox);//被动褪色的军团-技 夜魂
                        break;

                    case "一刀流":
                        Skill_YiDaoLiu_Class.SkillEffect(uc, whox);//被动褪色的军团-技 一刀流
                        break;


                    case "炎剑":
                        Skill_YanJian_Class.SkillEffect(uc, whox);//被动炽炎战士军团-技 炎剑
                        break;


                    case "掠夺":
                        Skill_LueDuo_Class.SkillEffect(uc, whox);//炼钢战士军团-技 掠夺
                        break;


                    case "火焰迸发":
                        Skill_HuoYanBengFa_Class.SkillEffect(uc, whox);//炽炎战士军团-技 火焰迸发
                        break;


                    case "机动":
                        Skill_JiDong_Class.SkillEffect(uc, whox);//炎狼战士军团-技 机动
                        break;


                    case "统军":
                        Skill_TongJun_Class.SkillEffect(uc, whox);//炎狼战士军团-技 统军
                        break;


                    case "冲锋":
                        Skill_ChongFeng_Class.SkillEffect(uc, whox);//炎狼战士军团-技 冲锋
                        break;

                    case "余烬":
                        Skill_YuJin_Class.SkillEffect(uc, whox);//炎辉战士军团-技 余烬
                        break;

                    case "吞月":
                        Skill_TunYue_Class.SkillEffect(uc, whox);//炎辉战士军团-技 吞月
                        break;

                    case "圣洁之力":
                        Skill_ShengJieZhiLi_Class.SkillEffect(uc, whox);//晨曦战士军团-技 圣洁之力
                        break;

                    case "噬炎":
                        Skill_ShiYan_Class.SkillEffect(uc, whox);//炎翼战士军团-技 噬炎
                        break;

                    case "传说之剑":
                        Skill_ChuanShuoZhiJian_Class.SkillEffect(uc, whox);//无垠战士军团-技 传说之剑
                        break;

                    case "借势":
                        Skill_JieShi_Class.SkillEffect(uc, whox);//凛烈战士军团-技 借势
                        break;

                    case "两根香蕉":
                        Skill_LiangGenXiangJiao_Class.SkillEffect(uc, whox);//食粮战士军团-技 两根香蕉
                        break;

                    case "饱腹":
                        Skill_BaoFu_Class.SkillEffect(uc, whox);//食粮战士军团-技 饱腹
                        break;

                    case "食粮":
                        Skill_ShiLiang_Class.SkillEffect(uc, whox);//食粮战士军团-技 食粮
                        break;

                    case "冰摄":
                        Skill_BingShe_Class.SkillEffect(uc, whox);//寒月战士军团-技 冰摄
                        break;

                    case "冰女":
                        Skill_BingNv_Class.SkillEffect(uc, whox);//寒月战士军团-技 冰女
                        break;


                    case "魔之颤抖":
                        // 魔之颤抖 has two entry points: SkillEffect at level start and
                        // SkillEffect_Attack here.
                        Skill_MoZhiChanDou_Class.SkillEffect_Attack(uc, whox);//秘法战士军团-技 魔之颤抖
                        break;


                    case "光与暗":
                        Skill_GuangYuAn_Class.SkillEffect(uc, whox);//辉魔战士军团-技 光与暗
                        break;


                    case "万魔之力":
                        Skill_WanMoZhiLi_Class.SkillEffect(uc, whox);//秘法战士军团-技 万魔之力
                        break;

                    case "庞大":
                        Skill_PangDa_Class.SkillEffect(uc, whox);//奥数战士军团-技 庞大
                        break;

                    default:
                        break;
                }
            }
        }
    }


    //------------------------------------------------------------
    //技能-在关卡之间升级时使用的效果（通用技能聪慧）
    public static void toCheckSkill_LvUp_common(int whox)
    {
        checkSkill_LvUp_common(whox);
    }

    //判断与检查技能-在关卡之间升级时使用的效果（通用技能聪慧）
    static void checkSkill_LvUp_common(int whox)
    {
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        // Each name in C_Date.commonSkills applies to soldier whox whether or not that soldier
        // owns the skill. Nothing here checks UnlockLV or HaveFaDong, and a name listed twice runs
        // twice.
        for (int i = 0; i < C_Date.commonSkills.Count; i++)
        {
            // Only 聪慧 has a case. Other names in the shared list fall through to default.
            switch (C_Date.commonSkills[i])
            {
                case "聪慧":
                    Skill_CongHui_Class.SkillEffect_commonSkill(uc, whox);
                    break;

                default:
                    break;
            }
        }
    }


    //------------------------------------------------------------
    //技能-在关卡之间攻击力提升时使用的效果（通用技能）
    public static void toCheckSkill_ATKLvUp_common(int whox)
    {
        checkSkill_ATKLvUp_common(whox);
    }

    //判断或检查技能-在关卡之间攻击力提升时使用的效果（通用技能）
    static void checkSkill_ATKLvUp_common(int whox)
    {
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        // Same pattern for ATK upgrades, where 万主 is the only name handled, through
        // SkillEffect_commonSkill.
        for (int i = 0; i < C_Date.commonSkills.Count; i++)
        {
            switch (C_Date.commonSkills[i])
            {
                case "万主"://魔导军团通用
                    Skill_WanZhu_Class.SkillEffect_commonSkill(uc, whox);
                    break;


                default:
                    break;
            }
        }
    }

    //------------------------------------------------------------
    //技能-在关卡之间攻击冷却时间缩减时使用的效果（通用技能）
    public static void toCheckSkill_AttCDLvUp_common(int whox)
    {
        checkSkill_AttCDLvUp_common(whox);
    }

    //判断或检查技能-在关卡之间攻击冷却时间缩减时使用的效果（通用技能）
    static void checkSkill_AttCDLvUp_common(int whox)
    {
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        // 极速冷却 is the only name that responds here. Like the other common passes, it runs for
        // every listed entry.
        for (int i = 0; i < C_Date.commonSkills.Count; i++)
        {
            switch (C_Date.commonSkills[i])
            {
                case "极速冷却"://魔导军团和恶魔军团的
                    Skill_JiSuLengQue_Class.SkillEffect_commonSkill(uc, whox);
                    break;


                default:
                    break;
            }
        }
    }

    //------------------------------------------------------------
    //技能-在关卡之间攻击时使用的效果（通用技能）
    public static void toCheckSkill_Attack_common(int whox)
    {
        checkSkill_Attack_common(whox);
    }

    //判断或检查技能-在关卡之间攻击时使用的效果（通用技能）
    static void checkSkill_Attack_common(int whox)
    {
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        for (int i = 0; i < C_Date.commonSkills.Count; i++)
        {
            // Four names respond on attack, each through SkillEffect_commonSkill with the
            // attacking soldier. Their owner-side effects run separately in checkSkill_start or
            // checkSkill_LvUp.
            switch (C_Date.commonSkills[i])
            {
                case "惩戒"://炼金军团和钢铁军团的
                    Skill_ChengJie_Class.SkillEffect_commonSkill(uc, whox);
                    break;

                case "过去重现"://几乎所有军团
                    Skill_GuoQuChongXian_Class.SkillEffect_commonSkill(uc, whox);
                    break;

                case "天使联盟"://恶魔军团
                    // Runs on every attack in addition to the 天使联盟 level-up effects, which are not
                    // flagged either.
                    Skill_TianShiLianMeng_Class.SkillEffect_commonSkill(uc, whox);
                    break;

                case "协同攻击"://额外炽炎,妖灵,食粮,神圣技能
                    Skill_XieTongGongJi_Class.SkillEffect_commonSkill(uc, whox);
                    break;



                default:
                    break;
            }
        }
    }


    //------------------------------------------------------------
    //技能-生产了资源时使用的效果（通用技能）
    public static void toCheckSkill_ZiYuanProduct_common(int whichZiYuan, long how)
    {
        checkSkill_ZiYuanProduct_common(whichZiYuan, how);
    }

    //判断或检查技能-生产了资源时使用的效果（通用技能）
    static void checkSkill_ZiYuanProduct_common(int whichZiYuan, long how)
    {
        for (int i = 0; i < C_Date.commonSkills.Count; i++)
        {
            // Three names react to production. 丰收 and 冰魂附力 also have owner-side effects in
            // checkSkill_LvUp, and 食能 in checkSkill_start.
            switch (C_Date.commonSkills[i])
            {
                case "丰收"://魔导军团，妖灵军团和亚瑟则的
                    Skill_FengShou_Class.SkillEffect_commonSkill(whichZiYuan, how);
                    break;

                case "冰魂附力"://宁霜军团和亚瑟则的
                    Skill_BingHunFuLi_Class.SkillEffect_commonSkill(whichZiYuan, how);
                    break;

                case "食能"://神圣军团和恶魔军团和亚瑟则的
                    Skill_ShiNeng_Class.SkillEffect_commonSkill(whichZiYuan, how);
                    break;




                default:
                    break;
            }
        }
    }


    //------------------------------------------
    //技能-第四技能解锁的时候使用的的技能
    public static void toCheckSkill_NewSkill(int whox)
    {
        // Reached from both toCheckSkill_start and toCheckSkill_LvUp, so the fourth skill fires at
        // whichever of these first sees LV at or above its UnlockLV.
        checkSkill_NewSkill(whox);
    }

    //判断或检查技能-第四技能解锁的时候使用的的技能
    static void checkSkill_NewSkill(int whox)
    {
        BaseSoldierClass uc = C_Date.Soldiers[whox];

        // Only slot 3 is read, so Skills must have at least four entries. A null slot, a level
        // below UnlockLV or a set HaveFaDong leaves it idle.
        if (uc.Skills[3] != null && uc.LV >= uc.Skills[3].UnlockLV && uc.Skills[3].HaveFaDong == false)
        {
            // Most cases pass true as the third argument where the slot 0 to 2 callers pass false.
            // 丰盛 and 魔法领域 take no such argument.
            switch (uc.Skills[3].SkillName)
            {
                case "烈焰术":
                    Skill_LieYanShu_Class.SkillEffect(uc, whox, true);
                    uc.Skills[3].HaveFaDong = true;
                    break;


                case "钉头锤":
                    Skill_DingTouChui_Class.SkillEffect(uc, whox, true);
                    uc.Skills[3].HaveFaDong = true;
                    break;


                case "炼金":
                    Skill_LianJin_Class.SkillEffect(uc, whox, true);
                    uc.Skills[3].HaveFaDong = true;
                    break;


                case "魔创":
                    Skill_MoChuang_Class.SkillEffect(uc, whox, true);
                    uc.Skills[3].HaveFaDong = true;
                    break;


                case "妖力":
                    Skill_YaoLi_Class.SkillEffect(uc, whox, true);
                    uc.Skills[3].HaveFaDong = true;
                    break;


                case "八岐":
                    // 八岐, 金鸡 and 神圣加持 also fire from slots 0 to 2 in checkSkill_start without a
                    // flag test. From slot 3 they fire only once.
                    Skill_BaQi_Class.SkillEffect(uc, whox, true);
                    uc.Skills[3].HaveFaDong = true;
                    break;

                case "金鸡":
                    Skill_JinJi_Class.SkillEffect(uc, whox, true);
                    uc.Skills[3].HaveFaDong = true;
                    break;

                case "神圣加持":
                    Skill_ShenShengJiaChi_Class.SkillEffect(uc, whox, true);
                    uc.Skills[3].HaveFaDong = true;
                    break;


                case "大魔爆":
                    Skill_DaMoBao_Class.SkillEffect(uc, whox, true);
                    uc.Skills[3].HaveFaDong = true;
                    break;


                case "丰盛":
                    // 丰盛 and 魔法领域 use the same call as in checkSkill_LvUp. In both places the
                    // HaveFaDong flag limits each slot to one firing.
                    Skill_FengSheng_Class.SkillEffect(uc, whox);
                    uc.Skills[3].HaveFaDong = true;
                    break;

                case "魔法领域":
                    Skill_MoFaLingYu_Class.SkillEffect(uc, whox);
                    uc.Skills[3].HaveFaDong = true;
                    break;


                default:
                    break;
            }
        }
    }




}//c-end_Class
