/*
 * Runs the apply and remove worship methods for each of seven choices and checks attack factors,
 * producer cooldowns, and the resource and skill factors. It then drives the book screen by
 * clicks, covering a reset with no choice, a second pick and a reset that is refused.
 */
using Xunit;

public class RulesWorshipTests : GameTest
{
    [Fact]
    public void EachWorshipAppliesItsBonusAndResetRemovesItForCloverOnly()
    {
        StartGame();
        // Cooldowns for the six producers with no worship; the chosen index loses one.
        int[] cd = { 3, 4, 7, 7, 11, 12 };
        for (int i = 0; i < 7; i++)
        {
            C_Date.which_ChongBai = i;
            C_Book.Effect_ChongBai();
            // Choice 6 adds 0.04 to all seven attack factors, while choices 0 to 5 add 0.03 to
            // their own index only; for example, i=3 gives ATK_CanShu[3]=1.03.
            for (int j = 0; j < 7; j++) Assert.Equal(1 + (i == 6 ? 0.04 : i == j ? 0.03 : 0), C_Date.ATK_CanShu[j], 9);
            for (int j = 0; j < 6; j++) Assert.Equal(cd[j] - (i == j ? 1 : 0), (int)C_Date.ProduceCD[j]);
            Assert.Equal(i == 0 ? 1.1f : 1f, C_Date.ZiYuan_CanShu, 5);
            Assert.Equal(i == 4 ? 1.1f : 1f, C_Date.Skill_CanShu, 5);
            C_Book.UnEffect_ChongBai();
            for (int j = 0; j < 7; j++) Assert.Equal(1.0, C_Date.ATK_CanShu[j], 9);
            for (int j = 0; j < 6; j++) Assert.Equal(cd[j], (int)C_Date.ProduceCD[j]);
            Assert.Equal((1f, 1f), ((float)C_Date.ZiYuan_CanShu, (float)C_Date.Skill_CanShu));
        }
        C_Date.which_ChongBai = -1;
        C_Date.guYongs[20].isBeGuYong = true;
        Click("btn_book");
        Click("btn_ChongBai");
        Click("btn_ChongBai_reset");
        Assert.Contains("当前未选择崇拜，无需重置。", Screen());
        Click("btn_ChongBai");
        Click("btn_ChongBai_selectOne3");
        Click("btn_ChongBai_ok");
        // The later pick of 4 must leave choice 3 in force.
        Click("btn_ChongBai");
        Click("btn_ChongBai_selectOne4");
        Click("btn_ChongBai_ok");
        Assert.Equal(3, (int)C_Date.which_ChongBai);
        C_Date.XingYunCao = 99;
        Click("btn_ChongBai");
        Click("btn_ChongBai_reset");
        Assert.Contains("幸运草不足", Screen());
        Assert.Equal((3, 99), ((int)C_Date.which_ChongBai, (int)C_Date.XingYunCao));
        // The refused reset leaves choice 3's bonus applied.
        Assert.Equal(1.03, C_Date.ATK_CanShu[3], 9);
    }
}
