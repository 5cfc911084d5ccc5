/*
 * Checks the saving rules across restarts: longs written as three ints and read back exactly,
 * offline rewards summed from time away, the two-second back-key window, and the cloud saver
 * leaving stored data alone when its load fails.
 */
using System.Collections.Generic;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class RulesSaveTests : NextStartTest
{
    [Fact]
    public void LongsAreSavedAsThreeIntsAndLoadedExactly()
    {
        StartGame();
        C_Date.Gold = 12345678901234567;
        C_Date.HP = long.MaxValue;
        C_Date.ZiYuans[3] = 2147483648;
        C_Date.Soldiers[0].ATK = 9000000000000000000;
        // Changing clover writes the save, so the split gold is already in prefs right afterwards.
        C_pan_XingYunCao.changeXingYunCao(5);
        // A long is split into its last seven digits, the six before them, and the rest:
        // 12345678901234567 becomes 1234, 567890 and 1234567.
        Assert.Equal(new[] { 1234, 567890, 1234567 },
            new[] { ObscuredPrefs.GetInt("int_GoldNumOne"), ObscuredPrefs.GetInt("int_GoldNumTwo"), ObscuredPrefs.GetInt("int_GoldNumThree") });
        Engine.Step();
        StartAgain();
        // Values beyond the int range and at the cap come back unchanged.
        Assert.Equal((12345678901234567, long.MaxValue, 2147483648, 9000000000000000000, 5),
            ((long)C_Date.Gold, (long)C_Date.HP, (long)C_Date.ZiYuans[3], (long)C_Date.Soldiers[0].ATK, (int)C_Date.XingYunCao));
        Assert.Contains("= 12345678901234567", Screen("img_Gold"));
        Assert.Contains("= 9223372036854775807", Screen("ALLNumHPs"));
    }

    [Fact]
    public void OfflineRewardSumsTimeAwayBuildingsSoldiersAndRelics()
    {
        StartGame();
        C_pan_GuYong.toGuYong(7);
        C_Date.Soldiers[1].ATK = 16;
        C_Date.Soldiers[1].AttCD = 16;
        for (int i = 0; i < 6; i++) C_pan_ZiYuan.toBuild(i);
        C_ShengQi.toAddAShengQi(8);
        C_ShengQi.UpLvEffect_ShengQi(0);
        C_ShengQi.toAddAShengQi(15);
        // At boss 8 with 500 HP left, the time away takes HP down to 100, and it also uses up the
        // 100 s ad cooldown.
        C_Date.WhichBOSS = 8;
        C_Date.HP = 500;
        C_Date.XYC_TVcd = 100;
        SavedTimeAgo(2 * 86400000L);
        Application.Quit();
        StartAgain(0.1, "Image_liXian_perfab(Clone)[1]");
        // Two popups open: the second clone lists gold and all six kinds, and the first lists
        // 21600 of kind 3 only.
        Assert.Contains("txt_getGoldNum \"103680\"", Screen("Image_liXian_perfab(Clone)[1]"));
        for (int i = 0; i < 6; i++)
        {
            Assert.Contains("txt_getNum_" + i + " \"" + new[] { 28800, 17280, 7854, 7854, 5400, 4547 }[i] + "\"", Screen("Image_liXian_perfab(Clone)[1]"));
            Assert.Contains("txt_getNum_" + i + " \"" + (i == 3 ? 21600 : 0) + "\"", Screen("Image_liXian_perfab(Clone)[0]"));
        }
        // Relic 15 adds its own notice of 3240 gold.
        Assert.Contains("通过黄金权杖获得了3240金币！", Screen());
        Assert.Equal((100, 0), ((long)C_Date.HP, (int)C_Date.XYC_TVcd));

        // About 5 s are left once the 5 s are taken off, and no popup opens.
        SavedTimeAgo(10050);
        Application.Quit();
        StartAgain();
        Assert.Null(Scenes.Find("Image_liXian_perfab(Clone)"));
    }

    [Fact]
    public void BackKeyPressesMoreThanTwoSecondsApartDoNotQuit()
    {
        StartGame();
        Engine.PressKey(KeyCode.Escape);
        Engine.Step();
        // A gap of 2.1 s lets the first press lapse; the third press comes within the window of
        // the second and quits.
        Engine.Run(2.1);
        Engine.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.False(Engine.HasQuit);
        Engine.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void CloudSaverLeavesTheStoredSaveAloneWhenItsLoadFails()
    {
        StartGame();
        string path = "/IDs/ID:" + SystemInfo.deviceUniqueIdentifier + "/Gold.json", address = WWW.BaseAddress;
        WWW put = new WWW("https://YOUR_APP_ID.wilddogio.com" + path, Encoding.UTF8.GetBytes("777"), new Dictionary<string, string> { { "X-HTTP-Method-Override", "PUT" } });
        for (int i = 0; i < 40 && !put.isDone; i++) Engine.Run(0.05);
        // Pointing web requests at an unreachable local port makes the new saver's load fail; the
        // address is restored before the run goes on.
        WWW.BaseAddress = "http://127.0.0.1:1";
        new GameObject("saver").AddComponent<C_SaveAndLoad>();
        Engine.Run(0.5);
        WWW.BaseAddress = address;
        Engine.Run(5);
        // The failed load must not overwrite the stored 777.
        Assert.Equal("777", StandIns.WebServices.Stored(path));
    }
}
