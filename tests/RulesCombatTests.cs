/*
 * Checks the game's number rules by calling its logic directly, with clicks only where a panel is
 * needed. Boss-specific damage changes, the 9000000000000000000 caps and gold equal to damage come
 * from C_Client.change_Both. Upgrade milestones, refusals and shortfall notices, building prices
 * and production, and skill unlocks are also covered. The last test walks through all fourteen
 * bosses' rewards up to the world restart. Automatic attacks are switched off with huge AttCD
 * values wherever an exact HP difference is asserted.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RulesCombatTests : GameTest
{
    [Fact]
    public void BossesChangeDamageAndHpAndGoldAreCapped()
    {
        StartGame();
        C_Date.showDamInBOSS = 1;
        // HP sits just above the cap, so a long.MaxValue hit is cut down to 9000000000000000000,
        // leaves 900, and is no win.
        C_Date.HP = 9000000000000000900;
        C_Date.Gold = 5;
        // hit sets the boss, calls change_Both and returns the HP lost; gold rises along with it.
        Func<int, long, long> hit = (boss, x) => { C_Date.WhichBOSS = boss; long hp = C_Date.HP; C_Client.change_Both(x); return hp - C_Date.HP; };
        Assert.Equal(9000000000000000000, hit(0, long.MaxValue));
        // Gold stops at the same cap: 5 plus 9000000000000000000 stays at 9000000000000000000.
        Assert.Equal(9000000000000000000, (long)C_Date.Gold);
        Assert.False(C_Date.isWin);
        C_Date.HP = 1000000000;
        C_Date.Gold = 0;
        // Boss 8 lets 7000 through from 100000 but only 1 from 50000, so a hit there never does
        // less than 1.
        Assert.Equal(7000, hit(8, 100000));
        Assert.Equal(1, hit(8, 50000));
        // Bosses 10 to 13 let through 90%, 60%, 30% and 10%; 10% of 5 rounds down to 0.
        Assert.Equal(900, hit(10, 1000));
        Assert.Equal(600, hit(11, 1000));
        Assert.Equal(300, hit(12, 1000));
        Assert.Equal(100, hit(13, 1000));
        Assert.Equal(0, hit(13, 5));
        // Gold equals damage: 7000 + 1 + 900 + 600 + 300 + 100 + 0 = 8901.
        Assert.Equal(8901L, (long)C_Date.Gold);
        // Gold_CanShu 2 doubles gold but not damage: 10 damage gives 20 gold, so 8901 becomes
        // 8921.
        C_Date.Gold_CanShu = 2;
        Assert.Equal(10, hit(0, 10));
        Assert.Equal(8921L, (long)C_Date.Gold);
        // With soldier 36 hired, the same hits come out 1.2 times as large for bosses 0 and 8 and
        // 1.3 times for boss 12.
        C_Date.guYongs[36].isBeGuYong = true;
        Assert.Equal(1200, hit(0, 1000));
        Assert.Equal(8400, hit(8, 100000));
        Assert.Equal(390, hit(12, 1000));
        C_Date.guYongs[36].isBeGuYong = false;
        foreach (int boss in new[] { 4, 9 })
        {
            int missed = 0;
            for (int i = 0; i < 300; i++)
            {
                long d = hit(boss, 1000);
                Assert.True(d == 0 || d == 1000);
                if (d == 0) missed++;
            }
            Assert.InRange(missed, 1, 60);
        }
    }

    [Fact]
    public void UpgradesGiveLevelMilestonesStopAtTheCapsAndNeedResources()
    {
        StartGame();
        BaseSoldierClass hero = C_Date.Soldiers[0];
        C_Date.Gold = 1000000;
        Click("Content_showSoldier/img_aSoldier_perfab(Clone)");
        // Setting LV just below a milestone makes the next upgrade cross it: at level 50 an attack
        // upgrade leaves ATK 4 and AddHowATK 2.
        hero.LV = 49;
        Click("btn_upATK");
        Assert.Equal((4L, 2L), (hero.ATK, hero.AddHowATK));
        hero.LV = 74;
        // Level 75 takes 20% off on top of the 1%: 2 × 0.99 × 0.8 = 1.584, while ATK is unchanged.
        Click("btn_Up_costAttCD");
        Assert.Equal(1.584, hero.AttCD, 6);
        Assert.Equal(4L, hero.ATK);
        hero.LV = 99;
        Click("btn_upATK");
        Assert.Equal((12L, 4L), (hero.ATK, hero.AddHowATK));
        // Level 100 takes another 20% off, 1.584 × 0.8 = 1.2672, and raises AddHowATK to 4.
        Assert.Equal(1.2672, hero.AttCD, 6);
        // One below the cap, the upgrade is clamped to 9000000000000000000, and the next one is
        // refused.
        hero.ATK = 8999999999999999999;
        Click("btn_upATK");
        Assert.Equal(9000000000000000000, hero.ATK);
        Click("btn_upATK");
        Assert.Contains("攻击力已达极限，不能再升级！", Screen());
        // 0.0201 × 0.99 would fall below 0.02, so AttCD is held at 0.02, and the following upgrade
        // is refused without taking gold.
        hero.AttCD = 0.0201;
        Click("btn_Up_costAttCD");
        Assert.Equal(0.02, hero.AttCD, 6);
        long gold = C_Date.Gold;
        Click("btn_Up_costAttCD");
        Assert.Contains("攻击速度已达极限，不能再升级！", Screen());
        Assert.Equal(gold, (long)C_Date.Gold);

        C_pan_GuYong.toGuYong(4);
        BaseSoldierClass deer = C_Date.Soldiers[1];
        Click("btn_ScrollView_soldierInfo");
        Click("Content_showSoldier/img_aSoldier_perfab(Clone)[1]");
        // Soldier 4 pays for upgrades in bread, and its info panel shows a cost of 10.
        Assert.Contains("\"10\"", Screen("info_txts4"));
        C_Date.ZiYuans[0] = 15;
        Click("btn_upATK");
        // 15 bread less 10 leaves 5, and both of its upgrade costs rise to 11.
        Assert.Equal(5L, (long)C_Date.ZiYuans[0]);
        Assert.Equal(11L, deer.costZiYuan_AddATK);
        Assert.Equal(11L, deer.costZiYuan_costAttCD);
        Click("btn_Up_costAttCD");
        Assert.Contains("面包不足。", Screen());
        C_Date.Gold = 0;
        Click("btn_upATK");
        // When both are short, the notice names gold and bread together, and the level stays at 2.
        Assert.Contains("金币 面包不足。", Screen());
        Assert.Equal(2, deer.LV);
    }

    [Fact]
    public void BuildingsNeedResourcesStopAtThePriceCapAndProduceByTheirCounts()
    {
        Engine.LoadScene("Scene_Main");
        Engine.Step();
        // A ProduceCD of 1 s for all six kinds, so one round of production can be caught.
        for (int i = 0; i < 6; i++) C_Date.ProduceCD[i] = 1;
        Click("btn_ziYuan");
        Click("btn_building2");
        C_Date.Gold = 100000;
        C_Date.ZiYuans[1] = 5;
        Click("btn_ToBuild");
        // Building 2 needs steel (ZiYuans[1]) as well as gold, and the notice lists whichever are
        // missing.
        Assert.Contains("\"钢铁不足。\"", Screen());
        C_Date.Gold = 0;
        Click("btn_ToBuild");
        Assert.Contains("\"金币 钢铁不足。\"", Screen());
        Assert.Equal(0, (int)C_Date.Buildings[2]);
        // A price 1000 below the cap must be clamped at 9000000000000000000 after the build.
        C_Date.Buildings_price_gold[2] = 8999999999999999000;
        C_Date.Gold = 9000000000000000000;
        C_Date.ZiYuans[1] = 100;
        Click("btn_ToBuild");
        Assert.Equal(9000000000000000000, (long)C_Date.Buildings_price_gold[2]);

        // Kinds with no buildings make nothing; the other amounts come from the counts and the 1.5
        // ZiYuan_CanShu over one round, which starts when the first bread appears.
        int[] counts = { 120, 0, 120, 150, 100, 0 };
        for (int i = 0; i < 6; i++) { C_Date.Buildings[i] = counts[i]; C_Date.ZiYuans[i] = 0; }
        C_Date.ZiYuan_CanShu = 1.5f;
        for (int i = 0; i < 150 && C_Date.ZiYuans[0] == 0; i++) Engine.Run(0.01);
        Engine.Run(0.1);
        long[] made = new long[6];
        for (int i = 0; i < 6; i++) made[i] = C_Date.ZiYuans[i];
        Assert.Equal(new long[] { 216, 0, 183, 231, 180, 0 }, made);
    }

    [Fact]
    public void SkillsTakeEffectByNameOnceUnlockedAndOnlyOnceWhereMeant()
    {
        Engine.LoadScene("Scene_Main");
        Engine.Step();
        BaseSoldierClass hero = C_Date.Soldiers[0], knight = C_Date.guYongs[11], deer = C_Date.guYongs[4];
        // AttCD 1000 stops automatic attacks, so only the explicit oneAttack calls change HP.
        hero.AttCD = knight.AttCD = deer.AttCD = 1000;
        Engine.Run(0.1);
        C_pan_GuYong.toGuYong(11);
        C_pan_GuYong.toGuYong(4);
        Func<long> attack = () => { long hp = C_Date.HP; C_Server.oneAttack(1); return hp - C_Date.HP; };
        Assert.Equal(25000, attack());
        knight.LV = 20;
        // Knight levels 20 and 35 each switch on extra damage on the same attack: 3 × 13, then 4
        // more.
        Assert.Equal(25000 + 3 * 13, attack());
        knight.LV = 35;
        Assert.Equal(25000 + 3 * 13 + 4, attack());

        // The hero's attack upgrade raises tap damage by 1, but the upgrade that reaches level 30
        // raises it by 3.
        C_pan_Soldier.to_upATK(0);
        Assert.Equal(2, C_Date.ATK_u);
        hero.LV = 29;
        C_pan_Soldier.to_upATK(0);
        Assert.Equal(5, C_Date.ATK_u);

        // Reaching level 15 teaches the deer the common skill 聪慧, listed once. Its bonus (15, then
        // 16) is added to later attack upgrades of every soldier, the hero included.
        deer.LV = 14;
        C_pan_Soldier.to_upATK(2);
        Assert.Equal(new[] { "聪慧" }, C_Date.commonSkills);
        Assert.Equal(100 + 50 + 15, deer.ATK);
        C_pan_Soldier.to_upATK(2);
        Assert.Single(C_Date.commonSkills);
        Assert.Equal(165 + 50 + 16, deer.ATK);
        long heroATK = hero.ATK;
        C_pan_Soldier.to_upATK(0);
        Assert.Equal(heroATK + 1 + 16, hero.ATK);

        // Skill 13 sets ZiYuan_CanShu to 1.2 only once, even when a second soldier learns it; the
        // deer's level-30 upgrade lifts it to 1.4, again only once.
        C_JinHua.toAddNewSkill(11, 13);
        Assert.Equal(1.2f, (float)C_Date.ZiYuan_CanShu, 4);
        C_pan_Soldier.to_upATK(1);
        C_JinHua.toAddNewSkill(4, 13);
        Assert.Equal(1.2f, (float)C_Date.ZiYuan_CanShu, 4);
        deer.LV = 29;
        C_pan_Soldier.to_upATK(2);
        Assert.Equal(1.4f, (float)C_Date.ZiYuan_CanShu, 4);
        C_pan_Soldier.to_upATK(2);
        Assert.Equal(1.4f, (float)C_Date.ZiYuan_CanShu, 4);
    }

    [Fact]
    public void TimedSkillsStrikeAtTheirStatedIntervalsForTheirStatedAmounts()
    {
        Engine.LoadScene("Scene_Main");
        Engine.Step();
        BaseSoldierClass hero = C_Date.Soldiers[0], mage = C_Date.guYongs[25], saint = C_Date.guYongs[28];
        hero.AttCD = mage.AttCD = saint.AttCD = 1000;
        Engine.Run(0.1);
        mage.LV = 24;
        saint.LV = 10;
        saint.AddATK_LV = 3;
        C_pan_GuYong.toGuYong(25);
        C_pan_GuYong.toGuYong(28);
        C_pan_Soldier.to_upATK(1);
        C_Date.ZiYuans[2] = C_Date.ZiYuans[3] = C_Date.ZiYuans[4] = 1;
        // Skill_CanShu 2 doubles skill damage, so strikes of 2000, 2000 and 3000 take 14000 in
        // all.
        C_Date.Skill_CanShu = 2;
        long hp = C_Date.HP, atk = hero.ATK;
        Assert.InRange(JobsShopTests.Expire(typeof(Skill_DaMoBao_Class), "SkillEffect"), 59, 60);
        Assert.Equal((2000 + 2000 + 3000) * 2, hp - C_Date.HP);
        JobsShopTests.Expire(typeof(Skill_ShenShengJiaChi_Class), "SkillEffect");
        // The blessing adds 3 × 17 to the hero's ATK.
        Assert.Equal(atk + 3 * 17, hero.ATK);
    }

    [Fact]
    public void EachBossGivesItsRewardThenTheNextBossWithItsHpAndTheLastRestartsTheWorld()
    {
        StartGame();
        C_pan_GuYong.toGuYong(12);
        // Fixed ATK and AttCD give known numbers to compare the bosses' reward raises against.
        foreach (BaseSoldierClass s in C_Date.Soldiers) { s.ATK = 1000; s.AttCD = 1; }
        C_Win_New win = Scenes.Find("Canvas").GetComponent<C_Win_New>();
        string[] boss = "地狱恶犬 地狱三头犬 邪恶小龙师 邪恶小龙尊 虚空之虫 地食龙 黑暗守卫 混沌之眼 腐岩巨人 狰之刻印 地陨龙 红刹龙 冥王龙 圣空龙".Split(' ');
        long[] hp = { 300000000L, 50000000000L, 90000000000L, 2000000000000L, 400000000000000L, 5000000000000000L, 100000000000000000L,
            900000000000000000L, 3000000000000000000L, 6000000000000000000L, 7000000000000000000L, 8000000000000000000L, 9000000000000000000L };
        // Rewards by boss index: percent raises to the hired soldier's and the hero's ATK, percent
        // cuts to the hero's AttCD, and relic levels gained.
        double[] tinyUp = { 0, 0, 0.07, 0.1, 0, 0, 0, 0.05, 0, 0.07, 0, 0, 0, 0 };
        double[] heroUp = { 0, 0, 0, 0, 0, 0, 0, 0.05, 0, 0.07, 0, 0, 0, 0 };
        double[] cdDown = { 0, 0, 0, 0, 0, 0, 0, 0, 0.07, 0.07, 0, 0, 0, 0 };
        int[] relics = { 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 2, 2, 3, 5 };
        // up raises a by p, rounded down but by at least 1: 1000 at 0.07 gives 1070, and 10 at
        // 0.05 gives 11.
        Func<long, double, long> up = (a, p) => p == 0 ? a : a + Math.Max(1, (long)(a * p));
        for (int k = 0; k < 14; k++)
        {
            long gold = C_Date.Gold, bread = C_Date.ZiYuans[0], magic = C_Date.ZiYuans[4], hero = C_Date.Soldiers[0].ATK, tiny = C_Date.Soldiers[1].ATK;
            int chests = C_Date.num_TianCiBaoXiang, slots = C_Date.howJinHuaMingEr, relicLv = C_Date.ShengQis.Sum(s => s.LV);
            double cd = C_Date.Soldiers[0].AttCD;
            // HP 1 makes the next hit of 1000000 a win.
            C_Date.HP = 1;
            while (!C_Date.isWin) C_Client.change_Both(1000000);
            Assert.Equal(slots + 1, (int)C_Date.howJinHuaMingEr);
            Assert.Equal(boss[k], win.img_theBOSS_public.overrideSprite.name);
            // The first two bosses pay 300000 and 990000 gold on top of the 1000000 that the
            // winning hit itself pays.
            if (k < 2) Assert.Equal(gold + (k == 0 ? 300000 : 990000) + 1000000, (long)C_Date.Gold);
            Assert.Equal(up(hero, heroUp[k]), C_Date.Soldiers[0].ATK);
            Assert.Equal(up(tiny, tinyUp[k]), C_Date.Soldiers[1].ATK);
            // The AttCD cut is truncated to 4 decimals: 1 s at 0.07 becomes 0.93.
            Assert.Equal(cd - Math.Truncate(cd * cdDown[k] * 10000) / 10000, C_Date.Soldiers[0].AttCD, 9);
            Assert.Equal(chests + (k == 4 ? 3 : 0), (int)C_Date.num_TianCiBaoXiang);
            // Boss 4's win gives 3 chests, so its resources are not compared; boss 5 gives 300000
            // bread and boss 6 gives 30000 of ZiYuans[4].
            if (k != 4) Assert.Equal((bread + (k == 5 ? 300000 : 0), magic + (k == 6 ? 30000 : 0)), ((long)C_Date.ZiYuans[0], (long)C_Date.ZiYuans[4]));
            Assert.Equal(relicLv + relics[k], C_Date.ShengQis.Sum(s => s.LV));
            win.click_oldBOSSOK();
            // The last boss has no successor, so the loop ends before the next-boss checks.
            if (k == 13) break;
            Assert.Equal(hp[k], (long)C_Date.HP);
            Assert.Equal(boss[k + 1], win.img_theNewBOSS_public.overrideSprite.name);
            Assert.Equal("！新BOSS" + boss[k + 1] + "来袭！", win.txt_NewBOSS_Title_public.text);
            win.click_newBOSSOK();
            Assert.Equal((k + 1, false), ((int)C_Date.WhichBOSS, (bool)C_Date.isWin));
            Assert.Contains("[" + boss[k + 1] + "]", Screen("btn_theBoss"));
        }
        Assert.Contains(C_Date.ShengQis, s => s.Name == "圣龙项链");
        Assert.NotNull(Scenes.Find("Image_PlayerName_Panel"));
        Click("Image_PlayerName_Panel/button");
        // An empty name is refused, and the panel stays open.
        Assert.Contains("名字不能为空", Screen());
        Assert.NotNull(Scenes.Find("Image_PlayerName_Panel"));
        string kept = string.Join(",", C_Date.ShengQis.Select(s => s.Name + s.LV));
        // Confirming restarts the world at boss 0 with 100000000 HP, counts one clear, and keeps
        // every relic and its level.
        win.click_newBOSSOK();
        Engine.Run(1.4);
        Assert.NotNull(Scenes.Find("Canvas"));
        Assert.Equal((0, 1), ((int)C_Date.WhichBOSS, (int)C_Date.TongGuanCiShu_new));
        Assert.Contains("[地狱恶犬]", Screen("btn_theBoss"));
        Assert.Equal("ALLNumHPs = 100000000", Screen("ALLNumHPs").Trim());
        Assert.Equal(kept, string.Join(",", C_Date.ShengQis.Select(s => s.Name + s.LV)));
    }
}
