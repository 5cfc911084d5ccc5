/*
 * Drives the game end to end by clicking named scene objects, reading the text that Screen returns
 * and setting C_Date fields directly, to check boss progress and the ending, the leaderboard over
 * two runs, the settings, worship, tips and credits, the top tabs, restart and reset. Each test
 * starts with StartGame, sets C_Date values to reach a state quickly, then clicks and uses
 * Engine.Run to let timed popups and effects happen before it asserts. EndTheGame is the shared
 * route to the ending, and the score it earns depends on the play time passed to it.
 */
using System;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobsProgressTests : NextStartTest
{
    [Fact]
    public void BeatingABossRewardsAndBringsTheNextOneAndTheLastEndsTheGameWithScoresSent()
    {
        StartGame();
        // With soldier 0's attack at 0 and the boss at 1 HP, the single tap below is what beats
        // it.
        C_Date.Soldiers[0].ATK = 0;
        long gold = C_Date.Gold;
        C_Date.HP = 1;
        Click("btn_theBoss");
        // Gold rises at once by the 300000 reward that the news later names, plus 1.
        Assert.Equal(gold + 300000 + 1, (long)C_Date.Gold);
        Engine.Run(1.1);
        Assert.Contains("地狱恶犬爆出一堆金币，获得300000金币！", Screen("img_News_OldBOSS"));
        Click("btn_oldBOSSOK");
        Assert.Contains("！新BOSS地狱三头犬来袭！", Screen("img_News_NewBOSS"));
        Click("btn_NewBossOk");
        // No win background means the run goes on to the next boss, whose HP total is 300000000,
        // against the 100000000 a fresh game starts with.
        Assert.Null(Scenes.Find("img_background_win"));
        Assert.Contains("[地狱三头犬]", Screen("btn_theBoss"));
        Assert.Equal("ALLNumHPs = 300000000", Screen("ALLNumHPs").Trim());

        // The ending scores 100000 for 3153600 seconds of play; the leaderboard test gets 200000
        // for 1576800, which is half the time.
        EndTheGame("屠龙者", 3153600);
        Assert.Null(Scenes.Find("Image_PlayerName_Panel"));
        string end = Screen("img_News_NewBOSS");
        Assert.Contains("剧终", end);
        // Screen shows a text in quotes with its line breaks written as backslash-n, so these
        // strings match a literal backslash followed by n.
        Assert.Contains("游戏时长   3153600\\n\\n游戏得分   100000\"", end);
        Assert.Contains("Text \"重启世界\"", end);
        Assert.NotNull(Scenes.Find("btn_PHB"));
        // The run's score lands in leaderBoardDic under this board's key, with the name typed at
        // the end.
        Assert.Contains(C_Date.leaderBoardDic["com.miraLin.daboss.PHBScore"], r => r.playerName == "屠龙者" && r.score.ToString() == "100000");
    }

    /// <summary>Beats the last boss by a tap (it takes a tenth) and ends the game under that name after that many seconds of play.</summary>
    static void EndTheGame(string name, int gameTime)
    {
        // Index 13 puts the run at the last boss, the one that the news below names.
        C_Date.WhichBOSS = 13;
        C_Date.HP = 1;
        C_Date.ATK_u = 10;
        Click("btn_theBoss");
        Engine.Run(1.1);
        Assert.Contains("成功打倒BOSS圣空龙！", Screen("img_News_OldBOSS"));
        Click("btn_oldBOSSOK");
        // The name is set on the InputField directly rather than typed, and GameTime is set just
        // before the submit click so that the score uses it.
        Scenes.Find("Image_PlayerName_Panel/input").GetComponent<InputField>().text = name;
        C_Date.GameTime = gameTime;
        Click("Image_PlayerName_Panel/button");
    }

    [Fact]
    public void LeaderboardShowsTheScoresOfEveryRunByRankOnTheChosenBoard()
    {
        StartGame();
        // Only this first run raises soldier 0's attack; the soldier board later shows 500 for 甲
        // and 0 for 乙.
        C_Date.Soldiers[0].ATK = 1000;
        EndTheGame("甲", 3153600);
        // Quitting and starting again on another save file gives a separate second game, while the
        // leaderboard keeps the first run's scores.
        Application.Quit();
        StartAgain(save: "second.json");
        EndTheGame("乙", 1576800);
        Click("btn_PHB");
        // Rows go by score, highest first, so 乙's 200000 ranks above 甲's 100000; the [1] suffix
        // picks the second row of the same name.
        Assert.Equal("prefab(Clone)\n  rank \"1\"\n  name \"乙\"\n  score \"200000\"\n", Screen("pan_PHB/content/prefab(Clone)").Replace("\r", ""));
        Assert.Equal("prefab(Clone)\n  rank \"2\"\n  name \"甲\"\n  score \"100000\"\n", Screen("pan_PHB/content/prefab(Clone)[1]").Replace("\r", ""));
        Click("btn_PHBsoldier");
        Assert.Contains("name \"甲\"\n  score \"500\"", Screen("pan_PHB/content/prefab(Clone)").Replace("\r", ""));
        Assert.Contains("name \"乙\"\n  score \"0\"", Screen("pan_PHB/content/prefab(Clone)[1]").Replace("\r", ""));
        Click("btn_close_PHB");
        Assert.Null(Scenes.Find("pan_PHB"));
    }

    [Fact]
    public void SettingsSwitchToTextDisplayAndDamageAndSkillTexts()
    {
        StartGame();
        Click("btn_book");
        Click("btn_Setting");
        string[] toggles = { "Toggle_diXiaoHao", "Toggle_showDamInSoldier", "Toggle_showDamInBOSS", "Toggle_showSkill" };
        foreach (string t in toggles)
        {
            // Every toggle starts off and is switched by setting isOn; the four C_Date flags are
            // checked as 1 once the panel is closed.
            Assert.Contains(t + " (off)", Screen("Image_Setting"));
            Scenes.Find(t).GetComponent<Toggle>().isOn = true;
        }
        Click("btn_Close_Setting");
        Assert.Null(Scenes.Find("Image_Setting"));
        Assert.Equal((1, 1, 1, 1), (C_Date.diXiaoHao, C_Date.showDamInSoldier, C_Date.showDamInBOSS, C_Date.showSkill));
        Click("btn_theBoss");
        // With the text display on, the HP and gold bars give way to plain numbers with group
        // separators, so 100000000 shows as 100,000,000.
        Assert.Null(Scenes.Find("ALLNumHPs"));
        Assert.Null(Scenes.Find("img_Gold"));
        Assert.Equal(string.Format("{0:0,0}", (long)C_Date.HP), Scenes.Find("txt_HP").GetComponent<Text>().text);
        Assert.Equal(string.Format("{0:0,0}", (long)C_Date.Gold), Scenes.Find("txt_Gold").GetComponent<Text>().text);
        Assert.DoesNotContain("(Clone)", Screen("btn_theBoss"));
        Click("btn_soldier");
        // After 1.8 seconds of play, a damage text of 1 is expected in the soldier list.
        Engine.Run(1.8);
        Assert.Contains("perfab_txt_damage(Clone) \"1\"", Screen("Content_showSoldier"));
        Click("btn_book");
        Click("btn_Setting");
        foreach (string t in toggles) Assert.Contains(t + " (on)", Screen("Image_Setting"));
    }

    [Fact]
    public void WorshipNeedsTheAngelThenAppliesAndResetsForClover()
    {
        StartGame();
        Click("btn_book");
        Click("btn_ChongBai");
        // Worship stays locked until guYongs[20], the angel warrior that the message names, is
        // hired.
        Assert.Contains("你需要先拥有天使战士，才能解锁崇拜。", Screen());
        Assert.Null(Scenes.Find("Image_ChongBai"));
        C_Date.guYongs[20].isBeGuYong = true;
        Click("btn_ChongBai");
        Assert.Contains("选择你的崇拜", Screen("txt_ChongBai_Title"));
        // Choosing an option colours its button yellow; confirming sets which_ChongBai to 0, cuts
        // ProduceCD[0] from 3 to 2 and raises ATK_CanShu[0] from 1 to 1.03.
        Click("btn_ChongBai_selectOne0");
        Assert.Equal(Color.yellow, Scenes.Find("btn_ChongBai_selectOne0").GetComponent<Image>().color);
        Click("btn_ChongBai_ok");
        Assert.Null(Scenes.Find("Image_ChongBai"));
        Assert.Contains("当前崇拜：食道之神。所有面包系佣兵攻击伤害+3%", Screen());
        Assert.Equal((0, 2), ((int)C_Date.which_ChongBai, (int)C_Date.ProduceCD[0]));
        Assert.Equal(1.03, C_Date.ATK_CanShu[0], 9);
        // A reset costs 100 clover, so 150 leaves 50, and it undoes the choice: which_ChongBai
        // goes back to -1, ProduceCD[0] to 3 and ATK_CanShu[0] to 1.
        C_Date.XingYunCao = 150;
        Click("btn_ChongBai");
        Assert.Contains("当前崇拜：食道之神", Screen("txt_ChongBai_Title"));
        Click("btn_ChongBai_reset");
        Assert.Contains("选择你的崇拜", Screen("txt_ChongBai_Title"));
        Assert.Equal((50, -1, 3), ((int)C_Date.XingYunCao, (int)C_Date.which_ChongBai, (int)C_Date.ProduceCD[0]));
        Assert.Equal(1.0, C_Date.ATK_CanShu[0], 9);

        // Steel chosen, reset and chosen again before its first strike: one strike of 1 every 60 s.
        C_Date.XingYunCao = 100;
        C_Date.Soldiers[0].ATK = 0;
        foreach (string button in new[] { "btn_ChongBai_selectOne1", "btn_ChongBai_ok", "btn_ChongBai_reset", "btn_ChongBai_selectOne1", "btn_ChongBai_ok" })
        {
            if (Scenes.Find("Image_ChongBai") == null) Click("btn_ChongBai");
            Click(button);
        }
        long hp = C_Date.HP;
        // Although steel was chosen twice, a single pending strike has 59 to 60 seconds left, and
        // firing it takes exactly 1 HP.
        Assert.InRange(JobsShopTests.Expire(typeof(C_Book), "Effect_ChongBai_GangTie"), 59, 60);
        Assert.Equal(hp - 1, (long)C_Date.HP);
    }

    [Fact]
    public void TipsInstructionsCreditsAndLike()
    {
        StartGame();
        Click("Image_ShuoMing_perfab(Clone)/btn_OK");
        Click("btn_book");
        Click("btn_ZhiShi");
        string tip = Screen("Image_haveImgLittleNews_perfab(Clone)");
        Assert.Contains("Image_who [鹿战士]", tip);
        Assert.DoesNotContain("txt_title \"\"", tip);
        Click("btn_showShuoMing");
        Click("Image_ShuoMing_perfab(Clone)/btn_OK");
        Assert.Null(Scenes.Find("Image_ShuoMing_perfab(Clone)"));
        Assert.Null(Scenes.Find("img_JiaoChengOne(Clone)[1]"));
        Click("btn_showMingXie");
        Click("Image_MingXie_perfab(Clone)/btn_close");
        Assert.Null(Scenes.Find("Image_MingXie_perfab(Clone)"));
        // Opening the like page is visible only as console output, so stdout is captured around
        // the click and restored in finally, even if the click throws.
        TextWriter stdout = Console.Out;
        var captured = new StringWriter();
        Console.SetOut(captured);
        try { Click("btn_DianZan"); }
        finally { Console.SetOut(stdout); }
        Assert.Contains("OpenURL: https://www.taptap.com/app/YOUR_APP_ID", captured.ToString());
    }

    [Fact]
    public void TopTabsShowTheirPanelMoveTheFrameAndClearSelections()
    {
        StartGame();
        Click("Content_showSoldier/img_aSoldier_perfab(Clone)");
        Assert.NotNull(Scenes.Find("ScrollView_soldierInfo"));
        Click("btn_guYong");
        Click("btn_aGuYong_perfab(Clone)");
        Assert.NotNull(Scenes.Find("img_guYongNeed"));
        Click("btn_ziYuan");
        Click("btn_building0");
        Assert.NotNull(Scenes.Find("img_sold"));
        string[] tabs = { "soldier", "guYong", "ziYuan", "xingYunCao", "book" };
        // Detail views were opened in three tabs first; visiting the tabs in a different order
        // from the list checks that every switch leaves only the chosen tab's panel, puts the
        // frame on its button and closes every detail view.
        foreach (string tab in new[] { "xingYunCao", "book", "ziYuan", "guYong", "soldier" })
        {
            Click("btn_" + tab);
            foreach (string other in tabs) Assert.Equal(other == tab, Scenes.Find("pan_" + other) != null);
            Assert.NotNull(Scenes.Find("btn_" + tab + "/img_TopBTNWaiKuang"));
            Assert.Null(Scenes.Find("img_sold") ?? Scenes.Find("img_guYongNeed") ?? Scenes.Find("ScrollView_soldierInfo"));
        }
    }

    [Fact]
    public void RestartGivesAFreshGameKeepingRelics()
    {
        StartGame();
        // Relic 14 is gained and raised to level 2, then gold, boss and HP are pushed up; after
        // the restart only the relic and its 1.07 attack factor remain.
        C_ShengQi.getAZhiDingShengQi(14);
        C_ShengQi.UpLvEffect_ShengQi(0);
        C_Date.Gold = 5000000;
        C_Date.WhichBOSS = 5;
        C_Date.HP = 12345;
        Click("btn_book");
        Click("btn_ReStartGame");
        Click("img_ReStartGame_perfab(Clone)/btn_yes");
        Engine.Run(0.3);
        Assert.Null(Scenes.Find("img_ReStartGame_perfab(Clone)"));
        Assert.Contains("[地狱恶犬]", Screen("btn_theBoss"));
        Assert.Equal("ALLNumHPs = 100000000", Screen("ALLNumHPs").Trim());
        Assert.Equal("img_Gold = 100", Screen("img_Gold").Trim());
        Assert.Equal("力量巨剑 2", string.Join(",", C_Date.ShengQis.ConvertAll(s => s.Name + " " + s.LV)));
        Assert.Equal(1.07, C_Date.ATK_CanShu[0], 9);
    }

    [Fact]
    public void ResetErasesTheSaveSoTheNextStartIsAFirstStart()
    {
        StartGame();
        C_Date.WhichBOSS = 3;
        // A save is written first so that the reset has something to erase; after quitting, the
        // HaveSave key is gone.
        C_SaveLoad.toSaveGame();
        Click("btn_book");
        Click("btn_Setting");
        Click("btn_ResetTheGame");
        Application.Quit();
        Assert.False(ObscuredPrefs.HasKey("HaveSave"));
        // After Engine.Reset, StartGame must act as a first start, with the instructions shown and
        // the first boss at full HP.
        Engine.Reset();
        StartGame();
        Assert.NotNull(Scenes.Find("Image_ShuoMing_perfab(Clone)"));
        Assert.Contains("[地狱恶犬]", Screen("btn_theBoss"));
        Assert.Equal("ALLNumHPs = 100000000", Screen("ALLNumHPs").Trim());
    }
}
