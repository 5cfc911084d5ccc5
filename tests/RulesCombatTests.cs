using System;
using UnityEngine;
using Xunit;

public class RulesCombatTests : GameTest
{
    [Fact]
    public void BossesChangeDamageAndHpAndGoldAreCapped()
    {
        StartGame();
        C_Date.showDamInBOSS = 1;
        C_Date.HP = 9000000000000000900;
        C_Date.Gold = 5;
        Func<int, long, long> hit = (boss, x) => { C_Date.WhichBOSS = boss; long hp = C_Date.HP; C_Client.change_Both(x); return hp - C_Date.HP; };
        Assert.Equal(9000000000000000000, hit(0, long.MaxValue));
        Assert.Equal(9000000000000000000, (long)C_Date.Gold);
        Assert.False(C_Date.isWin);
        C_Date.HP = 1000000000;
        C_Date.Gold = 0;
        Assert.Equal(7000, hit(8, 100000));
        Assert.Equal(1, hit(8, 50000));
        Assert.Equal(900, hit(10, 1000));
        Assert.Equal(600, hit(11, 1000));
        Assert.Equal(300, hit(12, 1000));
        Assert.Equal(100, hit(13, 1000));
        Assert.Equal(0, hit(13, 5));
        Assert.Equal(8901L, (long)C_Date.Gold);
        C_Date.Gold_CanShu = 2;
        Assert.Equal(10, hit(0, 10));
        Assert.Equal(8921L, (long)C_Date.Gold);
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
    public void UpgradesRaiseCostsIncrementsAndMilestonesWithinCaps()
    {
        StartGame();
        BaseSoldierClass hero = C_Date.Soldiers[0];
        C_Date.Gold = 1000000;
        Click("Content_showSoldier/img_aSoldier_perfab(Clone)");
        for (int i = 0; i < 4; i++) Click("btn_upATK");
        Assert.Equal(1000000 - 46L, (long)C_Date.Gold);
        Assert.Equal(5L, hero.ATK);
        Assert.Equal(2L, hero.AddHowATK);
        Assert.Equal(5, hero.LV);
        Assert.Equal(14L, hero.costGold_AddATK);
        Assert.Equal(14L, hero.costGold_costAttCD);
        Click("btn_Up_costAttCD");
        Assert.Equal(1000000 - 60L, (long)C_Date.Gold);
        Assert.Equal(1.98, hero.AttCD, 6);
        Assert.Equal(16L, hero.costGold_AddATK);
        Assert.Equal(16L, hero.costGold_costAttCD);
        hero.LV = 49;
        Click("btn_upATK");
        Assert.Equal(14L, hero.ATK);
        Assert.Equal(4L, hero.AddHowATK);
        hero.LV = 74;
        Click("btn_Up_costAttCD");
        Assert.Equal(1.5682, hero.AttCD, 6);
        Assert.Equal(14L, hero.ATK);
        hero.LV = 99;
        Click("btn_upATK");
        Assert.Equal(36L, hero.ATK);
        Assert.Equal(8L, hero.AddHowATK);
        Assert.Equal(1.2546, hero.AttCD, 6);
        hero.ATK = 8999999999999999999;
        Click("btn_upATK");
        Assert.Equal(9000000000000000000, hero.ATK);
        Click("btn_upATK");
        Assert.Contains("攻击力已达极限，不能再升级！", Screen());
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
        Assert.Contains("\"10\"", Screen("info_txts4"));
        C_Date.ZiYuans[0] = 15;
        Click("btn_upATK");
        Assert.Equal(5L, (long)C_Date.ZiYuans[0]);
        Assert.Equal(11L, deer.costZiYuan_AddATK);
        Assert.Equal(11L, deer.costZiYuan_costAttCD);
        Click("btn_Up_costAttCD");
        Assert.Contains("面包不足。", Screen());
        C_Date.Gold = 0;
        Click("btn_upATK");
        Assert.Contains("金币 面包不足。", Screen());
        Assert.Equal(2, deer.LV);
    }

    [Fact]
    public void BuildingPricesGrowAndProductionFollowsBuildingCounts()
    {
        Engine.LoadScene("Scene_Main");
        Engine.Step();
        for (int i = 0; i < 6; i++) C_Date.ProduceCD[i] = 1;
        C_Date.Gold = 100000;
        C_Date.ZiYuans[1] = 100;
        Click("btn_ziYuan");
        Click("btn_building2");
        for (int i = 0; i < 3; i++) Click("btn_ToBuild");
        Assert.Equal(3, (int)C_Date.Buildings[2]);
        Assert.Equal(100000 - 6301L, (long)C_Date.Gold);
        Assert.Equal(66L, (long)C_Date.ZiYuans[1]);
        Assert.Equal(16L, (long)C_Date.Buildings_price_ziYuan[2]);
        Assert.Contains("\"2,506\"", Screen("txt_solds1"));
        C_Date.ZiYuans[1] = 5;
        Click("btn_ToBuild");
        Assert.Contains("\"钢铁不足。\"", Screen());
        C_Date.Gold = 0;
        Click("btn_ToBuild");
        Assert.Contains("\"金币 钢铁不足。\"", Screen());
        Assert.Equal(3, (int)C_Date.Buildings[2]);
        C_Date.Buildings_price_gold[2] = 8999999999999999000;
        C_Date.Gold = 9000000000000000000;
        C_Date.ZiYuans[1] = 100;
        Click("btn_ToBuild");
        Assert.Equal(9000000000000000000, (long)C_Date.Buildings_price_gold[2]);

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
        hero.AttCD = knight.AttCD = deer.AttCD = 1000;
        Engine.Run(0.1);
        C_pan_GuYong.toGuYong(11);
        C_pan_GuYong.toGuYong(4);
        Func<long> attack = () => { long hp = C_Date.HP; C_Server.oneAttack(1); return hp - C_Date.HP; };
        Assert.Equal(25000, attack());
        knight.LV = 20;
        Assert.Equal(25000 + 3 * 13, attack());
        knight.LV = 35;
        Assert.Equal(25000 + 3 * 13 + 4, attack());

        C_pan_Soldier.to_upATK(0);
        Assert.Equal(2, C_Date.ATK_u);
        hero.LV = 29;
        C_pan_Soldier.to_upATK(0);
        Assert.Equal(5, C_Date.ATK_u);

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
}
