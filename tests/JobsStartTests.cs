/*
 * Checks the first screens and the earliest actions on a fresh save. These are the instructions
 * popup and its timed tutorial chain, a tap on the boss, and building a bakery that then produces
 * on its ProduceCD timer.
 */
using UnityEngine;
using Xunit;

public class JobsStartTests : GameTest
{
    [Fact]
    public void FirstStartShowsInstructionsTutorialHeroHpAndBoss()
    {
        StartGame();
        Assert.Contains("小勇者", Screen("Content_showSoldier"));
        Assert.Contains("= 100000000", Screen("ALLNumHPs"));
        Assert.Contains("= 100", Screen("img_Gold"));
        Assert.Contains("[地狱恶犬]", Screen("btn_theBoss"));
        Click("Image_ShuoMing_perfab(Clone)/btn_OK");
        Assert.Null(Scenes.Find("Image_ShuoMing_perfab(Clone)"));
        Assert.NotNull(Scenes.Find("img_JiaoChengOne(Clone)"));
        Click("img_JiaoChengOne(Clone)");
        Assert.NotNull(Scenes.Find("img_JiaoChengTwo(Clone)"));
        // The second tutorial step closes on its own within 5.5 s; the fourth only appears on a
        // timer after the third is clicked and the hiring panel opens.
        Engine.Run(5.5);
        Assert.Null(Scenes.Find("img_JiaoChengTwo(Clone)"));
        Click("img_JiaoChengThree(Clone)");
        Assert.True(Scenes.Find("pan_guYong") != null);
        Assert.Null(Scenes.Find("img_JiaoChengFour(Clone)"));
        Engine.Run(5.5);
        Assert.NotNull(Scenes.Find("img_JiaoChengFour(Clone)"));
    }

    [Fact]
    public void TappingTheBossTakesHpAndGivesGold()
    {
        StartGame();
        C_Date.ATK_u = 2500;
        Click("btn_theBoss");
        // 2500 tap damage off 100000000 leaves 99997500, and the same 2500 is added to the
        // starting 100 gold, giving 2600.
        Assert.Equal(99997500L, (long)C_Date.HP);
        Assert.Contains("= 99997500", Screen("ALLNumHPs"));
        Assert.Contains("= 2600", Screen("img_Gold"));
        Assert.Contains("= 2500", Screen("btn_theBoss"));
    }

    [Fact]
    public void BuildingCostsGoldRaisesItsLevelAndProducesEveryProduceCD()
    {
        Engine.LoadScene("Scene_Main");
        Engine.Step();
        // A ProduceCD of 1 s makes the bakery produce quickly enough to poll for.
        C_Date.ProduceCD[0] = 1;
        Click("btn_ziYuan");
        Click("btn_building0");
        Assert.Contains("\"面包坊 建造所需：\"", Screen("txt_solds0"));
        Assert.Contains("\"300\"", Screen("txt_solds1"));
        Click("btn_ToBuild");
        Assert.Contains("金币 不足。", Screen());
        Assert.Equal(0, (int)C_Date.Buildings[0]);
        C_Date.Gold = 1000;
        Click("btn_ToBuild");
        // Building costs 300 of the 1000 gold, and the next bakery's price rises to 332.
        Assert.Equal(700L, (long)C_Date.Gold);
        Assert.Contains("\"1\"", Screen("txt_buildings0"));
        Assert.Contains("\"332\"", Screen("txt_solds1"));
        // Polling in 0.01 s steps, for at most 1.5 s, stops at the first unit, so the count is
        // checked before a second one arrives.
        for (int i = 0; i < 150 && C_Date.ZiYuans[0] == 0; i++) Engine.Run(0.01);
        Assert.Equal(1L, (long)C_Date.ZiYuans[0]);
        Assert.Contains("\"1\"", Screen("txt_ziYuans0"));
        Assert.Contains("\"+1\"", Screen("pan_ziYuan/txt_ziYuan_perfab(Clone)"));
        for (int i = 0; i < 150 && C_Date.ZiYuans[0] == 1; i++) Engine.Run(0.01);
        Assert.Equal(2L, (long)C_Date.ZiYuans[0]);
    }
}
