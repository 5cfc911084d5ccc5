/*
 * Drives the soldier list, the soldier info panel and the hiring panel through the test engine.
 * Each test loads or starts the main scene and sets fields on C_Date directly to fix stats and
 * money. It then clicks named scene objects, runs the engine clock, and checks both C_Date and the
 * text that Screen dumps. A path ending in "(Clone)[1]" picks the second clone under its parent,
 * so soldier rows follow hiring order, with the starting hero at index 0.
 */
using UnityEngine;
using Xunit;

public class JobsSoldierTests : GameTest
{
    [Fact]
    public void SoldiersAttackOnTheirOwnEveryAttCDWithSkillTexts()
    {
        Engine.LoadScene("Scene_Main");
        Engine.Step();
        // AttCD 0.3 makes the hero strike on its own about three times a second, and ATK 1000
        // makes its hits easy to separate from the hired soldier's in the sums below.
        C_Date.Soldiers[0].ATK = 1000;
        C_Date.Soldiers[0].AttCD = 0.3;
        C_Date.showDamInSoldier = 1;
        Engine.Run(1.1);
        // Bread at 100 gives the hired soldier food for its skill, and lets the bread eaten be
        // read off as 100 minus what is left.
        C_Date.ZiYuans[0] = 100;
        C_Date.guYongs[18].AttCD = 0.3;
        C_pan_GuYong.toGuYong(18);
        // The snapshots are taken after hiring, so only the next second of attacks is counted.
        long hp = C_Date.HP, gold = C_Date.Gold;
        Engine.Run(1.0);
        long eaten = 100 - C_Date.ZiYuans[0], lost = hp - C_Date.HP;
        // Here every point of damage pays one gold, so gold gained must equal HP lost.
        Assert.Equal(lost, C_Date.Gold - gold);
        Assert.InRange(eaten / 10, 2, 3);
        // Each 10 bread eaten stands for one 600000 strike, and what is left over must be whole
        // hero hits of 1000; for example, 20 bread and 3 hero hits give 1203000 lost.
        Assert.Equal(0, (lost - eaten / 10 * 600000) % 1000);
        Assert.InRange((lost - eaten / 10 * 600000) / 1000, 2, 4);
        Assert.Contains("perfab_txt_damage(Clone) \"1000\"", Screen("Content_showSoldier/img_aSoldier_perfab(Clone)[0]"));
        Assert.Contains("食粮:面包-10", Screen("Content_showSoldier/img_aSoldier_perfab(Clone)[1]"));
    }

    [Fact]
    public void SoldierPanelShowsInfoAndUpgradesForGold()
    {
        StartGame(1.1);
        C_Date.Gold = 1000;
        Click("Content_showSoldier/img_aSoldier_perfab(Clone)");
        Assert.Contains("初出茅庐的小勇者", Screen("info_txts0"));
        Assert.Contains("\"升级攻击力 等级1\"", Screen("info_txts1"));
        Assert.Contains("\"10\"", Screen("info_txts3"));
        Click("btn_upATK");
        // The first attack upgrade costs the 10 shown and raises both the tap damage ATK_u and the
        // hero's shown ATK to 2.
        Assert.Equal(990L, (long)C_Date.Gold);
        Assert.Equal(2, C_Date.ATK_u);
        Assert.Contains("成长I:点击伤害+1", Screen());
        Assert.Contains("txt_lv_num \"2\"", Screen("Content_showSoldier"));
        Assert.Contains("txt_atk_num \"2\"", Screen("Content_showSoldier"));
        Assert.Contains("\"升级攻击力 等级2\"", Screen("info_txts1"));
        Assert.Contains("\"11\"", Screen("info_txts7"));
        Click("btn_Up_costAttCD");
        // The speed upgrade costs the 11 shown, leaving 979, and raises the same level counter
        // that attack upgrades raise.
        Assert.Equal(979L, (long)C_Date.Gold);
        Assert.Contains("txt_lv_num \"3\"", Screen("Content_showSoldier"));
        Assert.Contains("txt_attcd_num \"1.98 秒\"", Screen("Content_showSoldier"));
        Assert.Contains("\"升级攻击速度 等级2\"", Screen("info_txts5"));
        Click("btn_Up_costAttCD");
        Click("btn_Up_costAttCD");
        // Each speed upgrade takes 1% off: 1.98 × 0.99 × 0.99 = 1.940598, shown as 1.9406.
        Assert.Contains("txt_attcd_num \"1.9406 秒\"", Screen("Content_showSoldier"));
        C_Date.Gold = 5;
        Click("btn_upATK");
        // With 5 gold the upgrade is refused with a notice, and both ATK and gold stay as they
        // were.
        Assert.Contains("金币 不足。", Screen());
        Assert.Equal(2L, C_Date.Soldiers[0].ATK);
        Assert.Equal(5L, (long)C_Date.Gold);
        Click("btn_ScrollView_soldierInfo");
        Assert.Null(Scenes.Find("ScrollView_soldierInfo"));
    }

    [Fact]
    public void HiringPaysTheCostAddsAnAttackingSoldierAndMovesRedDots()
    {
        StartGame();
        C_Date.showDamInSoldier = 1;
        C_Date.guYongs[0].AttCD = 0.2;
        Click("btn_guYong");
        Click("btn_aGuYong_perfab(Clone)[0]");
        Assert.Contains("\"初级士兵 雇佣花费：\"", Screen("img_guYongNeed"));
        Assert.Contains("txt_guYongNeed1 \"120\"", Screen("img_guYongNeed"));
        Assert.Contains("txt_haveGuYong \"雇佣\"", Screen("img_guYongNeed"));
        Click("btnGuYong");
        // The game starts with 100 gold, below the 120 cost, so the first try is refused and no
        // soldier is added.
        Assert.Contains("金币 不足。", Screen());
        Assert.Single(C_Date.Soldiers);
        C_Date.Gold = 1000;
        Click("btnGuYong");
        Assert.Equal(880L, (long)C_Date.Gold);
        Assert.Null(Scenes.Find("img_guYongNeed"));
        Assert.Equal("初级士兵", C_Date.Soldiers[1].Name);
        // Hiring moves the red dot on to the next entry, while the hire button's own dot stays.
        Assert.Null(Scenes.Find("btn_aGuYong_perfab(Clone)[0]/img_hongDian"));
        Assert.NotNull(Scenes.Find("btn_aGuYong_perfab(Clone)[1]/img_hongDian"));
        Assert.NotNull(Scenes.Find("img_BtnGuYong_hongDian"));
        Click("btn_aGuYong_perfab(Clone)[1]");
        Assert.NotNull(Scenes.Find("img_guYongNeed"));
        Click("btn_closeGuYongNeed");
        Assert.Null(Scenes.Find("img_guYongNeed"));
        long hp = C_Date.HP;
        // With AttCD 0.2 set on the template before hiring, the new soldier strikes within half a
        // second.
        Engine.Run(0.5);
        Assert.True(C_Date.HP < hp);
        Click("btn_soldier");
        Assert.Contains("txt_name \"初级士兵\"", Screen("Content_showSoldier/img_aSoldier_perfab(Clone)[1]"));
        Assert.Contains("perfab_txt_damage(Clone) \"3\"", Screen("Content_showSoldier/img_aSoldier_perfab(Clone)[1]"));
    }

    [Fact]
    public void EvolvingAHiredSoldierSpendsCloverAndASlotForAFourthSkill()
    {
        StartGame();
        C_pan_GuYong.toGuYong(0);
        // One evolution slot and 50 clover: the first Yes fails, and must leave both the slot and
        // the empty fourth skill untouched.
        C_Date.howJinHuaMingEr = 1;
        C_Date.XingYunCao = 50;
        Click("btn_guYong");
        Click("btn_aGuYong_perfab(Clone)[0]");
        Assert.Contains("\"已\\n雇佣\"", Screen("img_guYongNeed"));
        Click("btn_JinHua");
        Assert.Contains("是否进化初级士兵？", Screen("image_JinHua"));
        Assert.Contains("text_howMuch_XYC \"50\"", Screen("image_JinHua"));
        Click("btn_JinHua_No");
        Assert.Null(Scenes.Find("image_JinHua"));
        Click("btn_JinHua");
        Click("btn_JinHua_Yes");
        Assert.Contains("幸运草不足", Screen());
        Assert.Null(C_Date.guYongs[0].Skills[3]);
        Assert.Equal(1, (int)C_Date.howJinHuaMingEr);
        C_Date.XingYunCao = 150;
        Click("btn_JinHua_Yes");
        BaseSkillClass fourth = C_Date.guYongs[0].Skills[3];
        Assert.NotNull(fourth);
        Assert.Contains("初级士兵学会了" + fourth.SkillName + "！", Screen());
        // Going from 150 down to 50 shows that a successful evolution takes 100 clover; it also
        // uses up the slot and records a skill in whatSoldierSkill.
        Assert.Equal(50, (int)C_Date.XingYunCao);
        Assert.Equal(0, (int)C_Date.howJinHuaMingEr);
        Assert.True(C_Date.whatSoldierSkill[0] > 0);
        Assert.Null(Scenes.Find("image_JinHua"));
    }
}
