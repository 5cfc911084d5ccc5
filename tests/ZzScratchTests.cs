using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class ZzScratchTests : GameTest
{
    readonly ITestOutputHelper o;
    public ZzScratchTests(ITestOutputHelper o) { this.o = o; }
    [Fact]
    public void Explore()
    {
        StartGame(1.2);
        C_Date.showDamInSoldier = 1;
        C_Date.Gold = 100000;
        Click("Content_showSoldier/img_aSoldier_perfab(Clone)");
        Click("btn_upATK");
        Engine.Run(2.5);
        o.WriteLine(Screen());
    }
}
