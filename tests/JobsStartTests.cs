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
        Assert.Contains("[地狱恶犬]", Screen("btn_theBoss"));
        Click("Image_ShuoMing_perfab(Clone)/btn_OK");
        Assert.NotNull(Scenes.Find("img_JiaoChengOne(Clone)"));
        Click("img_JiaoChengOne(Clone)");
        Assert.NotNull(Scenes.Find("img_JiaoChengTwo(Clone)"));
        Engine.Run(5.5);
        Click("img_JiaoChengThree(Clone)");
        Assert.True(Scenes.Find("pan_guYong") != null);
        Engine.Run(5.5);
        Assert.NotNull(Scenes.Find("img_JiaoChengFour(Clone)"));
    }
}
