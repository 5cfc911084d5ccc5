/*
 * Starts the game again on its own saved data to test saving, offline rewards, the event clock,
 * the back key, tamper detection and a few interface helpers. NextStartTest builds a throwaway
 * GameTest to reset static state as a fresh process would. It then points PlayerPrefs and the
 * cloud store back at this test's files and starts Scene_Main again. Tests that check restored
 * progress call Application.Quit first so the game writes its save, and SavedTimeAgo backdates the
 * stored save time to produce time away.
 */
using System;
using System.IO;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>Tests that start the game again on the same save file, as the player's next launch does.</summary>
public abstract class NextStartTest : GameTest
{
    /// <summary>
    /// Only its constructor is used: creating one reruns GameTest's reset.
    /// </summary>
    sealed class NewProcess : GameTest { }

    /// <summary>
    /// Resets as a new process (GameTest's constructor), keeps this test's Bmob store and save file (or takes
    /// a second one), starts Scene_Main, and runs on (up to 3 s) until the object waitFor is up: the time
    /// service answers in the background.
    /// </summary>
    protected void StartAgain(double seconds = 0.5, string waitFor = null, string save = "prefs.json")
    {
        new NewProcess();
        PlayerPrefs.FilePath = Path.Combine(folder, save);
        cn.bmob.io.BmobUnity.FilePath = cloudFile;
        StartGame(seconds);
        // 60 steps of 0.05 s make up the 3 s limit; with no waitFor, no extra time is run.
        for (int i = 0; i < 60 && waitFor != null && Scenes.Find(waitFor) == null; i++) Engine.Run(0.05);
    }

    /// <summary>
    /// Stores the time service's time of that many milliseconds ago as the save's time. The game takes 5 s off
    /// the time away, so 605 050 ms count as 600 or 601 s (the service answers within 1.95 s): the tests' sums
    /// are the same for both.
    /// </summary>
    protected static void SavedTimeAgo(long ms)
    {
        // The time is stored as Unix milliseconds in a string, under the key the game reads when
        // it starts.
        ObscuredPrefs.SetString("theSaveTime", (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - ms).ToString());
    }
}

public class JobsSystemTests : NextStartTest
{
    [Fact]
    public void QuitSavesAndNextStartRestoresProgress()
    {
        StartGame();
        C_pan_GuYong.toGuYong(0);
        C_pan_Soldier.to_upATK(1);
        C_pan_Soldier.to_upATK(1);
        C_pan_Soldier.to_upAttCD(1);
        C_Date.Soldiers[1].ATK = 4321;
        C_Date.ZiYuans[2] = 12345;
        C_pan_ZiYuan.toBuild(1);
        C_ShengQi.toAddAShengQi(4);
        C_ShengQi.UpLvEffect_ShengQi(0);
        // ZiYuan_CanShu is read after the relic upgrade, so the restored value can be compared
        // with it exactly.
        float ziYuanCanShu = C_Date.ZiYuan_CanShu;
        C_Date.XingYunCao = 77;
        C_Date.diXiaoHao = 1;
        Application.Quit();
        StartAgain(1.3);
        // The instructions popup only shows on a first start.
        Assert.Null(Scenes.Find("Image_ShuoMing_perfab(Clone)"));
        string row = Screen("Content_showSoldier/img_aSoldier_perfab(Clone)[1]");
        // Level 4 comes from two attack upgrades and one speed upgrade starting at level 1; 2.97 s
        // is 3 s less 1%; ATK 4321 is shown with a thousands separator.
        foreach (string s in new[] { "\"初级士兵\"", "txt_lv_num \"4\"", "txt_atk_num \"4,321\"", "txt_attcd_num \"2.97 秒\"" })
            Assert.Contains(s, row);
        // Two attack upgrades leave AddATK_LV at 3 and one speed upgrade leaves costAttCD_LV at 2,
        // so both counters start at 1.
        Assert.Equal((3, 2), (C_Date.Soldiers[1].AddATK_LV, C_Date.Soldiers[1].costAttCD_LV));
        Assert.Contains("txt_HP \"100,000,000\"", Screen("Canvas"));
        Click("btn_ziYuan");
        Assert.Contains("txt_ziYuans2 \"12345\"", Screen("pan_ziYuan"));
        Assert.Contains("txt_buildings1 \"1\"", Screen("pan_ziYuan"));
        Click("btn_xingYunCao");
        Click("btn_show_Img_shengQi");
        string shop = Screen("pan_xingYunCao");
        foreach (string s in new[] { "txt_XingYunCao_num \"77\"", "Text_Name \"丰收之叶\"", "Text_Lv \"等级：2\"" })
            Assert.Contains(s, shop);
        Assert.Equal(ziYuanCanShu, (float)C_Date.ZiYuan_CanShu);
    }

    [Fact]
    public void StartWithSavedTimeShowsOfflineRewardAndOkAddsIt()
    {
        StartGame();
        C_pan_ZiYuan.toBuild(0);
        // About 600 s away, counted as described on SavedTimeAgo.
        SavedTimeAgo(605050);
        Application.Quit();
        StartAgain(0.1, "Image_liXian_perfab(Clone)");
        string popup = Screen("Image_liXian_perfab(Clone)");
        foreach (string s in new[] { "txt_getGoldNum \"300\"", "txt_getNum_0 \"200\"", "txt_getNum_1 \"0\"" })
            Assert.Contains(s, popup);
        // HP already shows the 300 taken while away, while gold and bread are only added on OK.
        Assert.Contains("= 99999700", Screen("ALLNumHPs"));
        long gold = C_Date.Gold, bread = C_Date.ZiYuans[0];
        Click("Image_liXian_perfab(Clone)/btn_OK");
        Assert.Null(Scenes.Find("Image_liXian_perfab(Clone)"));
        Assert.Equal((gold + 300, bread + 200), ((long)C_Date.Gold, (long)C_Date.ZiYuans[0]));
        Assert.Contains("= " + (gold + 300), Screen("img_Gold"));
    }

    [Fact]
    public void EventClockBringsSunshineAtkOrWindClover()
    {
        StartGame();
        bool sun = false, wind = false;
        for (int i = 0; i < 12 && !(sun && wind); i++)
        {
            long atk = C_Date.Soldiers[0].ATK;
            int clover = C_Date.XingYunCao;
            // An eventTime of 1 makes the event fire within 2 s, after which the clock is reset to
            // a value between 2100 and 2299.
            C_Date.eventTime = 1;
            for (int t = 0; t < 40 && C_Date.eventTime == 1; t++) Engine.Run(0.05);
            Assert.InRange((int)C_Date.eventTime, 2100, 2299);
            // Each event either gives every soldier attack, read off the hero, or gives 3 to 6
            // clover; 12 rounds give both kinds a good chance to appear.
            if (C_Date.Soldiers[0].ATK != atk)
            {
                sun = true;
                Assert.Contains("所有士兵获得 " + (C_Date.Soldiers[0].ATK - atk) + " 攻击力", Screen());
            }
            else
            {
                wind = true;
                Assert.InRange(C_Date.XingYunCao - clover, 3, 6);
                Assert.Contains("你获得了 " + (C_Date.XingYunCao - clover) + " 幸运草", Screen());
            }
        }
        Assert.True(sun && wind);
    }

    [Fact]
    public void EscapeTwiceQuitsAfterANotice()
    {
        StartGame();
        Engine.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.Contains("再次点击将退出应用", Screen());
        Assert.False(Engine.HasQuit);
        Engine.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void TamperedObscuredValueQuitsTheGame()
    {
        StartGame();
        // ObscuredLong is a struct, so it is boxed to let SetValue change its hidden field, then
        // unboxed and written back.
        object gold = C_Date.Gold;
        FieldInfo hidden = typeof(ObscuredLong).GetField("hiddenValue", BindingFlags.Instance | BindingFlags.NonPublic);
        // Changing the hidden value directly makes the next read, done here by the boss tap,
        // detect the change, and the game quits.
        hidden.SetValue(gold, (long)hidden.GetValue(gold) ^ 1);
        C_Date.Gold = (ObscuredLong)gold;
        Click("btn_theBoss");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void FpsLabelShowsFramesPerSecond()
    {
        StartGame(0.7);
        // The FPS label must be the only GUI line, and it must parse as a number in a believable
        // range.
        Assert.InRange(double.Parse(Assert.Single(Engine.GuiLines)), 10, 100);
    }

    [Fact]
    public void ShopEntriesBelowTheViewAreHiddenUntilScrolledIn()
    {
        StartGame();
        Click("btn_xingYunCao");
        Assert.NotNull(Scenes.Find("btn_WatchTV"));
        Assert.Null(Scenes.Find("btn_xyc_ShengQi"));
        // Entries scrolled out of view are hidden, so Scenes.Find stops finding them and finds the
        // ones scrolled in.
        Scenes.Scroll("Content_shop", 300);
        Engine.Step();
        Assert.Null(Scenes.Find("btn_WatchTV"));
        Assert.NotNull(Scenes.Find("btn_xyc_ShengQi"));
    }

    [Fact]
    public void AutoDestroyRemovesItsObjectAfterFourSeconds()
    {
        StartGame(0);
        GameObject go = new GameObject("AutoDestroyed");
        go.AddComponent<AutoDestroy>();
        Engine.Run(3.5);
        // Unity's == treats a destroyed object as null, so the object still exists at 3.5 s and is
        // gone by 4.2 s.
        Assert.True(go != null);
        Engine.Run(0.7);
        Assert.True(go == null);
    }
}
