using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RulesWorshipTests : GameTest
{
    [Fact]
    public void EachWorshipAppliesItsBonusAndResetRemovesItForCloverOnly()
    {
        StartGame();
        C_Date.guYongs[20].isBeGuYong = true;
        C_Date.XingYunCao = 700;
        int[] cd = { 3, 4, 7, 7, 11, 12 };
        Click("btn_book");
        Click("btn_ChongBai");
        Click("btn_ChongBai_reset");
        Assert.Contains("当前未选择崇拜，无需重置。", Screen());
        for (int i = 0; i < 7; i++)
        {
            Click("btn_ChongBai");
            Click("btn_ChongBai_selectOne" + i);
            Click("btn_ChongBai_ok");
            Assert.Equal(i, (int)C_Date.which_ChongBai);
            for (int j = 0; j < 7; j++) Assert.Equal(1 + (i == 6 ? 0.04 : i == j ? 0.03 : 0), C_Date.ATK_CanShu[j], 9);
            for (int j = 0; j < 6; j++) Assert.Equal(cd[j] - (i == j ? 1 : 0), (int)C_Date.ProduceCD[j]);
            Assert.Equal(i == 0 ? 1.1f : 1f, C_Date.ZiYuan_CanShu, 5);
            Assert.Equal(i == 4 ? 1.1f : 1f, C_Date.Skill_CanShu, 5);
            Click("btn_ChongBai");
            Click("btn_ChongBai_selectOne" + (i + 1) % 7);
            Click("btn_ChongBai_ok");
            Assert.Equal(i, (int)C_Date.which_ChongBai);
            Click("btn_ChongBai");
            Click("btn_ChongBai_reset");
            Assert.Equal((-1, 600 - 100 * i), ((int)C_Date.which_ChongBai, (int)C_Date.XingYunCao));
            for (int j = 0; j < 7; j++) Assert.Equal(1.0, C_Date.ATK_CanShu[j], 9);
            for (int j = 0; j < 6; j++) Assert.Equal(cd[j], (int)C_Date.ProduceCD[j]);
            Assert.Equal((1f, 1f), ((float)C_Date.ZiYuan_CanShu, (float)C_Date.Skill_CanShu));
            Click("btn_ChongBai_ok");
        }
        Click("btn_ChongBai");
        Click("btn_ChongBai_selectOne3");
        Click("btn_ChongBai_ok");
        C_Date.XingYunCao = 99;
        Click("btn_ChongBai");
        Click("btn_ChongBai_reset");
        Assert.Contains("幸运草不足", Screen());
        Assert.Equal((3, 99), ((int)C_Date.which_ChongBai, (int)C_Date.XingYunCao));
        Assert.Equal(1.03, C_Date.ATK_CanShu[3], 9);
    }

    [Fact]
    public void EachBossGivesItsRewardThenTheNextBossWithItsHpAndTheLastRestartsTheWorld()
    {
        StartGame();
        C_pan_GuYong.toGuYong(12);
        foreach (BaseSoldierClass s in C_Date.Soldiers) { s.ATK = 1000; s.AttCD = 1; }
        C_Win_New win = Scenes.Find("Canvas").GetComponent<C_Win_New>();
        string[] boss = "地狱恶犬 地狱三头犬 邪恶小龙师 邪恶小龙尊 虚空之虫 地食龙 黑暗守卫 混沌之眼 腐岩巨人 狰之刻印 地陨龙 红刹龙 冥王龙 圣空龙".Split(' ');
        long[] hp = { 300000000L, 50000000000L, 90000000000L, 2000000000000L, 400000000000000L, 5000000000000000L, 100000000000000000L,
            900000000000000000L, 3000000000000000000L, 6000000000000000000L, 7000000000000000000L, 8000000000000000000L, 9000000000000000000L };
        double[] tinyUp = { 0, 0, 0.07, 0.1, 0, 0, 0, 0.05, 0, 0.07, 0, 0, 0, 0 };
        double[] heroUp = { 0, 0, 0, 0, 0, 0, 0, 0.05, 0, 0.07, 0, 0, 0, 0 };
        double[] cdDown = { 0, 0, 0, 0, 0, 0, 0, 0, 0.07, 0.07, 0, 0, 0, 0 };
        int[] relics = { 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 2, 2, 3, 5 };
        Func<long, double, long> up = (a, p) => p == 0 ? a : a + Math.Max(1, (long)(a * p));
        for (int k = 0; k < 14; k++)
        {
            long gold = C_Date.Gold, bread = C_Date.ZiYuans[0], magic = C_Date.ZiYuans[4], hero = C_Date.Soldiers[0].ATK, tiny = C_Date.Soldiers[1].ATK;
            int chests = C_Date.num_TianCiBaoXiang, slots = C_Date.howJinHuaMingEr, relicLv = C_Date.ShengQis.Sum(s => s.LV);
            double cd = C_Date.Soldiers[0].AttCD;
            C_Date.HP = 1;
            while (!C_Date.isWin) C_Client.change_Both(1000000);
            Assert.Equal(slots + 1, (int)C_Date.howJinHuaMingEr);
            Assert.Equal(boss[k], win.img_theBOSS_public.overrideSprite.name);
            if (k < 2) Assert.Equal(gold + (k == 0 ? 300000 : 990000) + 1000000, (long)C_Date.Gold);
            Assert.Equal(up(hero, heroUp[k]), (long)C_Date.Soldiers[0].ATK);
            Assert.Equal(up(tiny, tinyUp[k]), (long)C_Date.Soldiers[1].ATK);
            Assert.Equal(cd - Math.Truncate(cd * cdDown[k] * 10000) / 10000, C_Date.Soldiers[0].AttCD, 9);
            Assert.Equal(chests + (k == 4 ? 3 : 0), (int)C_Date.num_TianCiBaoXiang);
            if (k != 4) Assert.Equal((bread + (k == 5 ? 300000 : 0), magic + (k == 6 ? 30000 : 0)), ((long)C_Date.ZiYuans[0], (long)C_Date.ZiYuans[4]));
            Assert.Equal(relicLv + relics[k], C_Date.ShengQis.Sum(s => s.LV));
            win.click_oldBOSSOK();
            if (k == 13) break;
            Assert.Equal(hp[k], (long)C_Date.HP);
            Assert.Equal(boss[k + 1], win.img_theNewBOSS_public.overrideSprite.name);
            Assert.Equal("！新BOSS" + boss[k + 1] + "来袭！", win.txt_NewBOSS_Title_public.text);
            win.click_newBOSSOK();
            Assert.Equal((k + 1, false), ((int)C_Date.WhichBOSS, (bool)C_Date.isWin));
            Assert.Contains("[" + boss[k + 1] + "]", Screen("btn_theBoss"));
        }
        Assert.Contains(C_Date.ShengQis, s => s.Name == "圣龙项链");
        Assert.NotNull(Scenes.Find("Image_PlayerName_Panel"));
        Click("Image_PlayerName_Panel/button");
        Assert.Contains("名字不能为空", Screen());
        Assert.NotNull(Scenes.Find("Image_PlayerName_Panel"));
        string kept = string.Join(",", C_Date.ShengQis.Select(s => s.Name + s.LV));
        win.click_newBOSSOK();
        Engine.Run(1.4);
        Assert.NotNull(Scenes.Find("Canvas"));
        Assert.Equal((0, 1), ((int)C_Date.WhichBOSS, (int)C_Date.TongGuanCiShu_new));
        Assert.Contains("[地狱恶犬]", Screen("btn_theBoss"));
        Assert.Equal("ALLNumHPs = 100000000", Screen("ALLNumHPs").Trim());
        Assert.Equal(kept, string.Join(",", C_Date.ShengQis.Select(s => s.Name + s.LV)));
    }
}
