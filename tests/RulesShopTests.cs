/*
 * Checks the clover shop and relic rules. These cover relic bonuses and chance hooks on hits, what
 * each shop item costs and gives, special soldiers that need another soldier first, repeat relic
 * draws, the ad and share cooldowns, and a skill that harvests every building at once. Amounts are
 * set directly on C_Date, and results are read back from C_Date and from the text Screen dumps.
 * One test restarts through NextStartTest to show that a one-time purchase stays in effect.
 */
using System.Collections;
using cn.sharesdk.unity3d;
using UnityEngine;
using Xunit;

public class RulesShopTests : NextStartTest
{
    [Fact]
    public void RelicsRaiseDamageResourcesAndGoldAndLevelUpOnADuplicate()
    {
        StartGame();
        C_Date.HP = 9000000000000000000;
        C_Date.Soldiers[0].ATK = 1000000;
        C_ShengQi.toAddAShengQi(14);
        C_ShengQi.toAddAShengQi(4);
        C_ShengQi.toAddAShengQi(6);
        // Together these relics add 5% to damage, gold and bread: 1000000 damage becomes 1050000,
        // its gold becomes 1050000 × 1.05 = 1102500 (one less is accepted for rounding), and 1000
        // bread becomes 1050.
        long hp = C_Date.HP, gold = C_Date.Gold;
        C_Server.oneAttack(0);
        Assert.Equal(1050000, hp - C_Date.HP);
        Assert.InRange(C_Date.Gold - gold, 1102499, 1102500);
        C_pan_ZiYuan.toProduceZiYuan(0, 1000);
        Assert.Equal(1050, (long)C_Date.ZiYuans[0]);
        // Getting relic 14 a second time raises its level to 2 instead of adding a copy, and its
        // damage bonus rises to 7%.
        C_ShengQi.getAZhiDingShengQi(14);
        Assert.Equal(2, C_Date.ShengQis[0].LV);
        hp = C_Date.HP;
        C_Server.oneAttack(0);
        Assert.Equal(1070000, hp - C_Date.HP);
    }

    [Fact]
    public void RelicHooksOnHitsAddFistDamageSteelAndGold()
    {
        StartGame();
        C_Date.HP = 9000000000000000000;
        C_Date.Soldiers[0].ATK = 1000000;
        C_Date.Soldiers[0].ziYuan = 1;
        C_ShengQi.toAddAShengQi(8);
        C_ShengQi.toAddAShengQi(9);
        C_ShengQi.toAddAShengQi(15);
        bool fist = false, claw = false, sceptre = false;
        // Each hook fires by chance, so up to 300 attacks are made until all three have been seen.
        for (int i = 0; i < 300 && !(fist && claw && sceptre); i++)
        {
            long hp = C_Date.HP, gold = C_Date.Gold, steel = C_Date.ZiYuans[1];
            C_Server.oneAttack(0);
            // Normal gold equals the damage dealt, so extra gold is whatever is left after
            // subtracting it.
            long extraDamage = hp - C_Date.HP - 1000000, extraGold = C_Date.Gold - gold - (hp - C_Date.HP), extraSteel = C_Date.ZiYuans[1] - steel;
            // The fist adds 550000 damage, the claw 30 steel and the sceptre 500000 gold, each all
            // or nothing on a given hit.
            Assert.Contains(extraDamage, new long[] { 0, 550000 });
            Assert.Contains(extraGold, new long[] { 0, 500000 });
            Assert.Contains(extraSteel, new long[] { 0, 30 });
            fist |= extraDamage > 0; sceptre |= extraGold > 0; claw |= extraSteel > 0;
        }
        Assert.True(fist && claw && sceptre);
    }

    [Fact]
    public void ShopItemsNeedEnoughCloverAndEachHasItsEffect()
    {
        StartGame();
        Click("btn_xingYunCao");
        C_Date.XingYunCao = 19;
        // 19 clover is short of the chest's price, so only a notice shows and no confirm dialog
        // opens.
        Click("btn_xyc_tianCiBaoXiang");
        Assert.Contains("幸运草不足", Screen("Image_noImgLittleNews_perfab(Clone)"));
        Assert.Null(Scenes.Find("Image_XYCBuyThing_ask"));
        C_Date.XingYunCao = 300;
        long gold = C_Date.Gold;
        Click("btn_xyc_tianCiBaoXiang");
        Click("btn_BuyYes");
        // The chest gives 1000 bread, 600 of kind 5 and 100 to 150 gold.
        Assert.Contains("获得了大量物资！", Screen("Image_liXian_perfab(Clone)"));
        Assert.Equal(1000, (long)C_Date.ZiYuans[0]);
        Assert.Equal(600, (long)C_Date.ZiYuans[5]);
        Assert.InRange(C_Date.Gold - gold, 100, 150);
        Click("btn_xyc_xingYunGuYong");
        Click("btn_BuyYes");
        Assert.Equal(2, C_Date.Soldiers.Count);
        Assert.Contains("成功雇佣 " + C_Date.Soldiers[1].Name + " !", Screen("Image_XYC_commonNews_perfab(Clone)"));
        long atk = C_Date.Soldiers[0].ATK + C_Date.Soldiers[1].ATK;
        Click("btn_xyc_nengLiangYaoJi");
        Click("btn_BuyYes");
        Assert.True(C_Date.Soldiers[0].ATK + C_Date.Soldiers[1].ATK > atk);
        Assert.Contains("喝下了能量药剂", Screen());
        // Golden heart raises Gold_CanShu to 1.2 once and hides its entry, and both remain after a
        // restart; the four purchases took 300 clover down to 20.
        Click("btn_xyc_HuangJinZhiXin");
        Click("btn_BuyYes");
        Assert.Equal(1.2f, (float)C_Date.Gold_CanShu, 4);
        Assert.Equal(1, (int)C_Date.XYC_HuangJinZhiXin);
        Assert.Equal(20, (int)C_Date.XingYunCao);
        Assert.Null(Scenes.Find("img_XYC_HuangJinZhiXin"));
        Application.Quit();
        StartAgain();
        Click("btn_xingYunCao");
        Engine.Run(1.3);
        Assert.Null(Scenes.Find("img_XYC_HuangJinZhiXin"));
        Assert.Equal(1.2f, (float)C_Date.Gold_CanShu, 4);
    }

    [Fact]
    public void SpecialSoldiersNeedTheirMasterAndAreFreeOnceBought()
    {
        // Purchase record 5 is set before the start, which makes the first special soldier cost 0
        // clover.
        C_Date.XYC_GouMaiJiLu[5] = 1;
        StartGame(1.5);
        Click("btn_xingYunCao");
        Assert.Contains("花费：0幸运草", Screen("txt_YongBingHuaFei0"));
        Click("btn_xyc_toGuYong0");
        Click("btn_BuyYes");
        Assert.Equal("冰之女儿", C_Date.Soldiers[1].Name);
        Assert.Equal(0, (int)C_Date.XingYunCao);
        Assert.Null(Scenes.Find("img_XYC_yongBing0"));
        Click("btn_xyc_toGuYong1");
        // The second special soldier needs guYongs[26] to be hired first.
        Assert.Contains("你需要先拥有传说剑卫，才能雇佣八岐大蛇", Screen());
        C_Date.guYongs[26].isBeGuYong = true;
        // 299 clover is one short, so no confirm dialog opens; 300 is exactly enough.
        C_Date.XingYunCao = 299;
        Click("btn_xyc_toGuYong1");
        Assert.Null(Scenes.Find("Image_XYCBuyThing_ask"));
        C_Date.XingYunCao = 300;
        Click("btn_xyc_toGuYong1");
        Click("btn_BuyYes");
        Assert.Equal("八岐大蛇", C_Date.Soldiers[2].Name);
        Assert.Contains("成功雇佣 八岐大蛇 !", Screen());
        Assert.Null(Scenes.Find("img_XYC_yongBing1"));
        Assert.Equal(0, (int)C_Date.XingYunCao);
        Assert.Equal(1, (int)C_Date.XYC_haveGuYong[1]);
        Assert.Equal(1, (int)C_Date.XYC_GouMaiJiLu[6]);
    }

    [Fact]
    public void RelicShopDrawsARelicAndAgainForLessUntilCloverRunsOut()
    {
        StartGame();
        Click("btn_xingYunCao");
        C_Date.XingYunCao = 600;
        Scenes.Scroll("Content_shop", 300);
        Click("btn_xyc_ShengQi");
        // The first draw costs 280 and a repeat draw 270 (320 down to 50); with 50 left, the next
        // repeat is refused and the result popup closes.
        Assert.Contains("280", Screen("txt_XYCBuyThingTitle_ask"));
        Click("btn_BuyYes");
        string first = C_Date.ShengQis[0].Name;
        Assert.Contains("获得了 " + first + " ！", Screen("img_buyOKnews_ShengQi"));
        Assert.Contains("[" + first + "]", Screen("img_buyOK_ShengQi_tuXiang"));
        Assert.Equal(320, (int)C_Date.XingYunCao);
        Click("btn_xyc_ShengQi_Again");
        Assert.Equal(50, (int)C_Date.XingYunCao);
        int levels = 0;
        foreach (BaseShengQiClass s in C_Date.ShengQis) levels += s.LV;
        Assert.Equal(2, levels);
        Assert.NotNull(Scenes.Find("img_buyOKnews_ShengQi"));
        Click("btn_xyc_ShengQi_Again");
        Assert.Contains("幸运草不足", Screen());
        Assert.Null(Scenes.Find("img_buyOKnews_ShengQi"));
        Assert.Equal(50, (int)C_Date.XingYunCao);
        Click("btn_xyc_ShengQi");
        Assert.Null(Scenes.Find("Image_XYCBuyThing_ask"));
    }

    [Fact]
    public void AdRefusesQuickRepeatsAndCountsDownAndAShareOnMomentsPaysDoubleOnce()
    {
        StartGame(1.5);
        Click("btn_xingYunCao");
        // With an ad cooldown of 62 s, the quick second click is refused, and after 1.1 s the
        // label counts down at 01:01.
        C_Date.XYC_TVcd = 62;
        Click("btn_WatchTV");
        Click("btn_WatchTV");
        Assert.Contains("请稍等再试~", Screen());
        Engine.Run(1.1);
        Assert.Contains("冷却 01:01", Screen("txt_TV"));
        ShareSDK sdk = Scenes.Find("Canvas").GetComponent<ShareSDK>();
        // A successful Moments share pays 30 clover only once: the second call adds nothing, and
        // the share cooldown is set to 86400 s.
        sdk.shareHandler(1, ResponseState.Success, PlatformType.WeChatMoments, new Hashtable());
        sdk.shareHandler(1, ResponseState.Success, PlatformType.WeChatMoments, new Hashtable());
        Assert.Equal(30, (int)C_Date.XingYunCao);
        Assert.Equal(86400, (int)C_Date.XYC_FXcd);
    }

    [Fact]
    public void FutureComesNowHarvestsEveryBuildingThroughTheScenePanel()
    {
        StartGame();
        C_Date.Buildings[0] = 2;
        C_Date.Buildings[3] = 5;
        long hp = C_Date.HP;
        // The skill adds one unit per building at once (2 bread and 5 of kind 3) and also deals
        // damage; the resource panel shows each amount added.
        Skill_WeiLaiLinJin_Class.SkillEffect(C_Date.Soldiers[0], 0);
        JobsShopTests.Expire(typeof(Skill_WeiLaiLinJin_Class), "SkillEffect");
        Assert.Equal(2, (long)C_Date.ZiYuans[0]);
        Assert.Equal(5, (long)C_Date.ZiYuans[3]);
        Assert.True(C_Date.HP < hp);
        Click("btn_ziYuan");
        string pan = Screen("pan_ziYuan");
        Assert.Contains("txt_ziYuans3 \"5\"", pan);
        Assert.Contains("txt_ziYuan_perfab(Clone) \"+2\"", pan);
        Assert.Contains("txt_ziYuan_perfab(Clone) \"+5\"", pan);
    }
}
