/*
 * Checks the clover shop and its neighbours in the same click-and-read style: gold for clover, the
 * ad and share rewards with their cooldowns, paid clover through a store that fails unless told to
 * pay, relic levelling, and a hidden building sequence that uploads clover records. Expire uses
 * reflection on the game's Timer to make chosen waits due at once, so that timed effects can be
 * checked without running their full length; JobsProgressTests uses it too.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class JobsShopTests : GameTest
{
    /// <summary>Makes the game's pending Timer waits set by `method` of `owner` due now, then runs a frame; returns the
    /// seconds the last of them still had to wait.</summary>
    internal static double Expire(Type owner, string method)
    {
        double left = 0;
        Type timer = typeof(C_Date).Assembly.GetType("Timer");
        // The one Timer instance is held in the static mTimer field, and its pending waits are in
        // the mWait and mAdd lists.
        object t = timer.GetField("mTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // Both lists are searched; a wait matches when its callback is declared by owner or by a
        // type nested in it, and when the callback's name contains method in angle brackets.
        foreach (string list in new[] { "mWait", "mAdd" })
            foreach (TimerData d in (List<TimerData>)timer.GetField(list, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t))
                if ((d.func.Method.DeclaringType == owner || d.func.Method.DeclaringType.DeclaringType == owner) && d.func.Method.Name.Contains("<" + method + ">"))
                {
                    // Times are DateTime ticks, so the gap is divided by ticks per second:
                    // 600000000 ticks left gives 60 seconds.
                    left = Math.Max(left, (d.time - DateTime.Now.Ticks) / (double)TimeSpan.TicksPerSecond);
                    // A time of 0 lies in the past, so the Step below runs the wait.
                    d.time = 0;
                }
        Engine.Step();
        return left;
    }

    [Fact]
    public void ShopSellsAPileOfGoldForCloverAfterAsking()
    {
        StartGame();
        Click("btn_xingYunCao");
        C_Date.XingYunCao = 100;
        Click("btn_xyc_yiDuiJinBi");
        // The pile costs 20 clover: 100 becomes 80 after buying, and answering No changes nothing.
        Assert.Contains("是否以 20       购买 一堆金币？", Screen("Image_XYCBuyThing_ask"));
        Click("btn_BuyNo");
        Assert.Null(Scenes.Find("Image_XYCBuyThing_ask"));
        Assert.Equal(100, (int)C_Date.XingYunCao);
        Click("btn_xyc_yiDuiJinBi");
        long gold = C_Date.Gold;
        Click("btn_BuyYes");
        Assert.Null(Scenes.Find("Image_XYCBuyThing_ask"));
        Assert.Contains("购买获得 80250 金币！", Screen("Image_noImgLittleNews_perfab(Clone)"));
        // The range lets the gold go slightly past the 80250 that the message announces.
        Assert.InRange(C_Date.Gold - gold, 80250, 80300);
        Assert.Contains("\"80\"", Screen("txt_XingYunCao_num"));
        Assert.Equal(1, (int)C_Date.XYC_GouMaiJiLu[0]);
    }

    [Fact]
    public void WatchingAnAdGivesTenCloverThenAnHourOfCooldown()
    {
        StartGame(1.5);
        Click("btn_xingYunCao");
        C_Date.XYC_TVcd = 0;
        Click("btn_WatchTV");
        Assert.Contains("获得 10 幸运草！", Screen("Image_noImgLittleNews_perfab(Clone)"));
        Assert.Contains("\"10\"", Screen("txt_XingYunCao_num"));
        Engine.Run(1.1);
        Assert.Contains("冷却 59:59", Screen("txt_TV"));
        // Even with the wait set in click_WatchTV made due, a second watch is refused and clover
        // stays at 10.
        Expire(typeof(C_pan_XingYunCao), "click_WatchTV");
        Click("btn_WatchTV");
        Assert.Contains("视频冷却中~", Screen());
        Assert.Equal(10, (int)C_Date.XingYunCao);
    }

    [Fact]
    public void SharingGivesFifteenCloverThenADayOfCooldown()
    {
        StartGame(1.5);
        Click("btn_xingYunCao");
        Click("btn_toShare");
        Assert.Contains("获得 15 幸运草！", Screen("Image_noImgLittleNews_perfab(Clone)"));
        Assert.Contains("\"15\"", Screen("txt_XingYunCao_num"));
        Engine.Run(1.1);
        Assert.Contains("冷却 23:59:59", Screen("txt_FX"));
        // As with the ad, running the share's pending wait early does not allow a second share.
        Expire(typeof(Mob_Share), "toShare");
        Click("btn_toShare");
        Assert.Contains("分享冷却中~", Screen());
        Assert.Equal(15, (int)C_Date.XingYunCao);
    }

    [Fact]
    public void BuyingCloverFailsUnpaidAndGivesHalfAgainOnTheFirstPaidBuy()
    {
        StartGame();
        Click("btn_xingYunCao");
        Click("btn_open_BuyXYC");
        Assert.Contains("首次购买各档次幸运草，将额外赠送50%！", Screen("Image_noImgLittleNews_perfab(Clone)"));
        // Without PayNextPurchase the purchase fails: no clover is added and the buy panel closes.
        Click("btn_BuyConsumable");
        Assert.Equal(0, (int)C_Date.XingYunCao);
        Assert.Null(Scenes.Find("Image_BuyXYC_perfab(Clone)"));
        StandInStore.PayNextPurchase();
        Click("btn_BuyConsumable");
        // The first paid buy of this tier gives 90, which is 60 plus half again; the second gives
        // 60, so clover and the recharge total both reach 150.
        Assert.Contains("txt_num \"90\"", Screen("Image_BuyXYC_perfab(Clone)"));
        Assert.Contains("\"90\"", Screen("txt_XingYunCao_num_Buy"));
        Assert.Equal(90, (int)C_Date.XingYunCao);
        Assert.Equal(1, (int)C_Date.XYC_FirstBuy[0]);
        StandInStore.PayNextPurchase();
        Click("btn_BuyConsumable");
        Assert.Equal((150, 150), ((int)C_Date.XingYunCao, (int)C_Date.XYC_ChongZhiDuoShao));
    }

    [Fact]
    public void RelicPanelShowsARelicAndLevelsItUpForClover()
    {
        StartGame();
        C_ShengQi.toAddAShengQi(4);
        C_Date.XingYunCao = 300;
        Click("btn_xingYunCao");
        Click("btn_show_Img_shengQi");
        // Going from level 1 to level 2 costs 270 of the 300 clover, leaving 30, and lifts
        // resource output from +5% to +7%, so ZiYuan_CanShu becomes 1.07.
        Assert.Contains("txt_ShengQi_XYCnum \"300\"", Screen("imgBackground_ShengQi"));
        Assert.Null(Scenes.Find("btn_LvUp"));
        Click("img_aShengQi_perfab(Clone)");
        string info = Screen("imgBackground_ShengQi");
        Assert.Contains("txt_ShengQi_Name \"丰收之叶\"", info);
        Assert.Contains("资源产量+5%", info);
        Assert.Contains("270       升级", info);
        Click("btn_LvUp");
        info = Screen("imgBackground_ShengQi");
        Assert.Contains("txt_ShengQi_LV \"等级  2\"", info);
        Assert.Contains("资源产量+7%", info);
        Assert.Contains("Text_Lv \"等级：2\"", info);
        Assert.Contains("txt_ShengQi_XYCnum \"30\"", info);
        Assert.Contains("丰收之叶 升了1级！", Screen());
        Assert.Equal(1.07f, (float)C_Date.ZiYuan_CanShu, 4);
        Click("btn_close_ImgShengQi");
        Assert.Null(Scenes.Find("imgBackground_ShengQi"));
    }

    [Fact]
    public void SecretBuildingOrderUploadsBothCloverRecords()
    {
        StartGame();
        C_Date.XYC_ChongZhiDuoShao = 4321;
        C_Date.XYC_GouMaiJiLu[9] = 77;
        Click("btn_ziYuan");
        // The buildings are opened in the order 2, 5, 0 before the upload button in the book is
        // clicked.
        Click("btn_building2");
        Click("btn_building5");
        Click("btn_building0");
        Click("btn_book");
        Click("btn_toShangChuanXYCQC");
        // Records are stored per device under deviceUniqueIdentifier; the 13-entry purchase record
        // is written as JSON with entry 9 set to 77.
        string path = "/IDs/ID:" + SystemInfo.deviceUniqueIdentifier + "/", records = "[0,0,0,0,0,0,0,0,0,77,0,0,0]";
        // The upload takes game time, so the test runs up to 40 steps of 0.05 s, 2 seconds in all,
        // until both stored values match.
        for (int i = 0; i < 40 && (StandIns.WebServices.Stored(path + "XYC_ChongZhiDuoShao.json") != "4321" || StandIns.WebServices.Stored(path + "XYC_GouMaiJiLu.json") != records); i++) Engine.Run(0.05);
        Assert.Equal("4321", StandIns.WebServices.Stored(path + "XYC_ChongZhiDuoShao.json"));
        Assert.Equal(records, StandIns.WebServices.Stored(path + "XYC_GouMaiJiLu.json"));
    }
}
