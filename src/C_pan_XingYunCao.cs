/*
 * Runs the shop panel where lucky clovers (C_Date.XingYunCao) are spent on gold, chests,
 * mercenaries, a permanent gold bonus and ShengQi items, and earned by watching rewarded video
 * ads. Purchases go in two steps: a xyc_* click checks the price and the unlock rules, then
 * Buy_allThing stores the cost and item name and opens a confirm dialog. BuyYes applies the
 * matching effect, deducts and saves the clovers, and logs an analytics event. Static text fields
 * are copied from the inspector in Start, so the static helpers only work after Start has run.
 * Three self-rescheduling Timer.Wait loops refresh the clover count and the ad and share
 * cooldowns.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;
public class C_pan_XingYunCao : MonoBehaviour//商店中，幸运草购买部分
{
    //通用技术
    public GameObject Content_showSoldier;//整个商店的可见雇佣兵们
    public Text txt_XingYunCao_num_public;
    public Text txt_XingYunCao_num_public_Buy;
    /// <summary>
    /// Static copies of inspector references, set in firstSet, so static methods such as
    /// show_XingYunCao can update the UI without an instance; with several instances, the last one
    /// to run Start wins.
    /// </summary>
    private static Text txt_XingYunCao_num = null;
    private static Text txt_XingYunCao_num_Buy = null;
    public Text txt_yiDuiJinBi_num_public;
    private static Text txt_yiDuiJinBi_num = null;
    public Text txt_TV_public;
    private static Text txt_TV = null;
    public Text txt_FX_public;//分享
    private static Text txt_FX = null;
    public Image[] img_XYC_yongBing;
    public Image img_XYC_HuangJinZhiXin;//图片控制，确认销毁
    public Image Image_BuyXYC;//整体购买幸运草界面
    private static Image Image_BuyXYC_static;//用于静态调用
    public Image Image_XYCBuyThing_ask;
    public Text txt_XYCBuyThingTitle_ask;
    /// <summary>
    /// Pending purchase state, written by Buy_allThing and read by BuyYes; BuyNo resets it to 0 and
    /// empty.
    /// </summary>
    private int costHow;
    public Text[] txt_YongBingHuaFei = new Text[7];
    private string BuyWhat = string.Empty;

    //圣器购买部分
    public Image img_buyOKnews_ShengQi;
    public Image img_buyOK_ShengQi_tuXiang;
    public Text txt_buyOK_ShengQi;
    
    //电视广告，价值获取部分
    private static long getHowGold;//获取到的换过的金币
    /// <summary>
    /// Guard for click_WatchTV; it stays true for 5 seconds after any click.
    /// </summary>
    private bool WaitForWatchTV = false;
    /// <summary>
    /// Minute and second split of C_Date.XYC_TVcd, and hour, minute and second split of
    /// C_Date.XYC_FXcd, filled each tick by the zhuanHuanTime methods for display.
    /// </summary>
    private static int TVcd_min = 0;
    private static int TVcd_second = 0;
    private static int FXcd_hour = 0;//小时
    private static int FXcd_min = 0;//分钟
    private static int FXcd_second = 0;//秒

    /*通用技术*/
    //首次应该执行
    void Start()
    {
        // firstSet must run before goShow, because the delayed callback calls static methods that
        // use the static text fields.
        firstSet();
        goShow();//首次执行显示
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");//传广告代码
    }
    private void firstSet()//包含init
    {
        txt_XingYunCao_num = txt_XingYunCao_num_public;
        txt_XingYunCao_num_Buy = txt_XingYunCao_num_public_Buy;
        txt_yiDuiJinBi_num = txt_yiDuiJinBi_num_public;
        txt_TV = txt_TV_public;
        Image_BuyXYC_static = Image_BuyXYC;
        txt_FX = txt_FX_public;
    }
    //1.2秒后执行，刷新界面，showsoldier的Txt
    private void goShow()
    {
        // After the 1.2 second delay, restores the saved shop state: it starts the refresh loops,
        // marks already bought mercenaries as free, removes owned entries and sizes the list.
        Timer.Wait(1.2f, () =>
        {
            show_XingYunCao();//1.显示幸运草数量
            timeToTimeShowXYC();//2.过一段时间显示一次幸运草
            costAndShowTVcd();//3.减少任务冷却节省，显示冷却倒计时

            //雇佣兵购买部分
            if (C_Date.XYC_GouMaiJiLu[5] == 1) { txt_YongBingHuaFei[0].text = "花费：0幸运草\n冰之女儿，不停地吹出冰花。"; }
            if (C_Date.XYC_GouMaiJiLu[6] == 1) { txt_YongBingHuaFei[1].text = "需要：传说剑卫 ，0幸运草\n远古凶兽，拥有传说剑卫后，才能将其制服。"; }
            if (C_Date.XYC_GouMaiJiLu[7] == 1) { txt_YongBingHuaFei[2].text = "需要：大法师 ，0幸运草\n掌控时间奥妙的魔神，由大法师通过时之魔阵，召唤现身。"; }
            if (C_Date.XYC_GouMaiJiLu[8] == 1) { txt_YongBingHuaFei[3].text = "需要：圣天使 ，0幸运草\n传说是万魔之子，受圣天使所感化。"; }
            if (C_Date.XYC_GouMaiJiLu[10] == 1) { txt_YongBingHuaFei[4].text = "需要：惩戒天使 ，0幸运草\n神兽之一，能带来无尽的财富。"; }
            if (C_Date.XYC_GouMaiJiLu[11] == 1) { txt_YongBingHuaFei[5].text = "需要：冰霜女皇 ，0幸运草\n冰之国度的国宝。"; }
            if (C_Date.XYC_GouMaiJiLu[12] == 1) { txt_YongBingHuaFei[6].text = "需要：打倒圣空龙 ，0幸运草\n傲视万物的圣空龙化身。"; }

            // Each index i from 0 to 6 refers to the same mercenary in XYC_haveGuYong,
            // img_XYC_yongBing and buyEffect_xyc_toGuYong.
            for (int i = 0; i < 7; i++)//已有佣兵隐藏
            {
                if (C_Date.XYC_haveGuYong[i] == 1)
                {
                    destroyYongBing(i);
                }
            }
            //恒有购买隐藏
            if (C_Date.XYC_HuangJinZhiXin == 1)
            {
                buyEffect_xyc_HuangJinZhiXin();
            }
            // Runs after the destroy loop so the content height matches the rows that are left.
            change_Content();
        });
    }
    //不停刷新显示幸运草数量
    private void timeToTimeShowXYC()
    {
        // The callback schedules itself again, so the clover count is redrawn every 5 seconds for
        // as long as the timer keeps firing.
        Timer.Wait(5.0f, () =>
        {
            show_XingYunCao();
            timeToTimeShowXYC();
        });
    }
    //用于不通过调用类实例的方式，执行updata方法
    public static void show_XingYunCao()//显示幸运草数量另一方位
    {
        txt_XingYunCao_num.text = C_Date.XingYunCao.ToString();
        txt_XingYunCao_num_Buy.text = C_Date.XingYunCao.ToString();
    }
    //幸运草数量变化（带存储）
    public static void changeXingYunCao(int how)//how正负
    {
        // how may be negative for spending; the save runs on every change, so a clover change is
        // never left unsaved.
        C_Date.XingYunCao += how;
        show_XingYunCao();
        C_SaveLoad.toSaveGame();//该方法包含一个保存提示方法
    }
    /// <summary>
    /// Each owned mercenary row is 100 units high, so it is taken off a full height of 1315; for
    /// example, with 2 owned the size becomes 620 x 1115.
    /// </summary>
    private void change_Content()//改变content的sizeDelta
    {
        int removedHeight = 0;
        for (int i = 0; i < 7; i++)
            if (C_Date.XYC_haveGuYong[i] == 1)
                removedHeight += 100;
        Content_showSoldier.GetComponent<RectTransform>().sizeDelta = new Vector2(620, 1315 - removedHeight);
    }
    /*显示幸运草界面，与隐藏*/
    public void click_open_BuyXYC()//点击打开
    {
        // SetAsLastSibling moves the panel to the end of its parent's children, so Unity UI draws
        // it above the other siblings.
        Image_BuyXYC.transform.SetAsLastSibling();
        Image_BuyXYC.gameObject.SetActive(true);

        // Slots 0 to 3 of XYC_FirstBuy stand for the four clover purchase tiers; the notice shows
        // while any of them is still 0.
        if (C_Date.XYC_FirstBuy[0] == 0 || C_Date.XYC_FirstBuy[1] == 0 || C_Date.XYC_FirstBuy[2] == 0 || C_Date.XYC_FirstBuy[3] == 0)
        {
            C_Client.show_littleNews("首次购买各档次幸运草，将额外赠送50%！（仅限一次）");
        }
    }
    public void click_close_BuyXYC()//点击关闭
    {
        Image_BuyXYC.gameObject.SetActive(false);
    }
    public static void close_BuyXYC()
    {
        Image_BuyXYC_static.gameObject.SetActive(false);
    }
    /*总购买方法*/
    private void Buy_allThing(int cost, string what)//cost为对应消耗的幸运草，what为购买物品的名称
    {
        // Only stores the pending purchase and shows the dialog; no clovers are taken until BuyYes
        // runs.
        costHow = cost;
        BuyWhat = what;
        string whatHow = what;

        // Adds four spaces per missing character for names shorter than 4; for example, "神鸡"
        // (length 2) gets 8 spaces. The loop bound uses what.Length, which does not grow while
        // whatHow does.
        if (whatHow.Length < 4)
        {
            for (int i = 0; i < 4 - what.Length; i++)
            { whatHow += "    "; }
        }

        txt_XYCBuyThingTitle_ask.text = "是否以 <color=#ffff00>" + costHow.ToString() + "      </color> 购买 <color=#ffff00>" + whatHow + "</color>？";//改变提示语
        Image_XYCBuyThing_ask.transform.SetAsLastSibling();
        Image_XYCBuyThing_ask.gameObject.SetActive(true);//显示询问框
    }
    public void BuyYes()//询问购买雇佣兵界面——一堆金币
    {
        // BuyWhat is one of the names passed to Buy_allThing. XYC_GouMaiJiLu slots 0 to 3 count
        // repeat purchases, and slots 4 to 8 and 10 to 12 are set to 1 for one-time items.
        switch (BuyWhat)//有什么，购买后的效果是什么
        {
            case "一堆金币":
                // Recomputes getHowGold just before paying it, so the amount follows the soldiers'
                // current ATK rather than the figure shown earlier.
                show_yiDuiJinBi();
                C_Client.add_Gold(getHowGold);
                C_Client.show_littleNews_XYC("购买获得 <color=#ffff00>" + getHowGold + "</color> 金币！");
                C_Date.XYC_GouMaiJiLu[0]++;
                break;
            case "天赐宝箱":
                C_Client.show_TianCiBaoXiang();
                C_Date.XYC_GouMaiJiLu[1]++;
                break;

            case "幸运雇佣":
                buyEffect_xyc_xingYunGuYong();
                C_Date.XYC_GouMaiJiLu[2]++;
                break;
            case "能量药剂":
                buyEffect_xyc_nengLiangYaoJi();
                C_Date.XYC_GouMaiJiLu[3]++;
                break;
            case "黄金之心":
                C_Date.XYC_HuangJinZhiXin = 1;
                buyEffect_xyc_HuangJinZhiXin();
                C_Client.show_littleNews_XYC("激活了 <color=#ffff00>黄金之心！</color>（金币获得量+20%，永久有效）"); C_Date.XYC_GouMaiJiLu[4] = 1;
                break;

            case "冰之女儿": buyEffect_xyc_toGuYong(0); C_Date.XYC_GouMaiJiLu[5] = 1; break;
            case "八岐大蛇": buyEffect_xyc_toGuYong(1); C_Date.XYC_GouMaiJiLu[6] = 1; break;
            case "时之魔神": buyEffect_xyc_toGuYong(2); C_Date.XYC_GouMaiJiLu[7] = 1; break;
            case "万之恶魔": buyEffect_xyc_toGuYong(3); C_Date.XYC_GouMaiJiLu[8] = 1; break;
            case "神鸡": buyEffect_xyc_toGuYong(4); C_Date.XYC_GouMaiJiLu[10] = 1; break;
            case "蓝幼龙": buyEffect_xyc_toGuYong(5); C_Date.XYC_GouMaiJiLu[11] = 1; break;
            case "白龙驹": buyEffect_xyc_toGuYong(6); C_Date.XYC_GouMaiJiLu[12] = 1; break;
            case "购买圣器": buyEffect_xyc_ShengQi(); break;
            // An unknown name clears costHow and BuyWhat, so nothing is deducted and no analytics
            // event is sent.
            default: costHow = 0; BuyWhat = string.Empty; Debug.Log("error at C_pan_XingYunCao.BuyYes"); break;
        }
        // The order matters: the deduction uses costHow and the analytics call reads BuyWhat
        // before BuyNo clears both.
        changeXingYunCao(costHow * -1);//幸运草减少
        BuyWhat_toServer();
        BuyNo();
    }
    public void BuyNo()//询问购买雇佣兵界面——取消
    {
        costHow = 0;
        BuyWhat = string.Empty;
        txt_XYCBuyThingTitle_ask.text = string.Empty;
        Image_XYCBuyThing_ask.gameObject.SetActive(false);
    }
    //上传购买了哪一样物品
    private void BuyWhat_toServer()
    {
        // Skips the event when BuyWhat is empty, which is the case after the default branch of
        // BuyYes.
        if (BuyWhat != string.Empty && BuyWhat != null)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("BuyWhat", new Dictionary<string, object>
            { { "Buy", BuyWhat },});
        }
    }

    /*各项物品购买效果部分*/
    /*普通内容*/
    public static void show_yiDuiJinBi()//显示用自己
    {
        // Base of 80000 plus 250 per ATK point of each soldier; for example, soldiers with ATK 100
        // and 40 give 80000 + 35000 = 115000.
        getHowGold = 80000;
        for (int i = 0; i < C_Date.Soldiers.Count; i++)
        {
            getHowGold += C_Date.Soldiers[i].ATK * 250;
        }
        // Values above 9e18, or below zero after a long wrap, are set to 9e18, which is just below
        // long.MaxValue.
        if (getHowGold > 9000000000000000000 || getHowGold < 0)
        {
            getHowGold = 9000000000000000000;
        }
        // The "{0:0,0}" format adds group separators, so 115000 is shown as "115,000".
        txt_yiDuiJinBi_num.text = "花费：20幸运草\n立即获得 " + string.Format("{0:0,0}", getHowGold) + " 金币！";//金币购买的数量
    }
    public void xyc_yiDuiJinBi()
    {
        if (C_Date.XingYunCao >= 20) { Buy_allThing(20, "一堆金币"); }
        else { C_Client.show_littleNews("幸运草不足"); }
    }
    public void xyc_tianCiBaoXiang()
    {
        if (C_Date.XingYunCao >= 20) { Buy_allThing(20, "天赐宝箱"); }
        else { C_Client.show_littleNews("幸运草不足"); }
    }

    /*雇佣兵购买部分*/
    public void xyc_xingYunGuYong()
    {
        if (C_Date.XingYunCao >= 30) { Buy_allThing(30, "幸运雇佣"); }
        else { C_Client.show_littleNews("幸运草不足"); }
    }
    //幸运雇佣
    private void buyEffect_xyc_xingYunGuYong()
    {
        // Only the first Soldiers.Count + 5 entries of guYongs can be drawn, capped at 29; for
        // example, with 10 soldiers, indices 0 to 14 are candidates.
        int candidateCount = C_Date.Soldiers.Count + 5;
        if (candidateCount > 29) { candidateCount = 29; }//暂时该对30个佣兵有特效

        //把全部的数量更新为已雇佣的
            List<int> QuanZhongs = new List<int>();
            for (int i = 0; i < candidateCount; i++) { QuanZhongs.Add(C_Date.guYongs[i].QuanZhong); }
            // theOne is an index into QuanZhongs, built from guYongs entries in order, so it also
            // indexes C_Date.guYongs.
            int theOne = QuanZhongClass.theOne_QuanZhong(QuanZhongs);

        if (C_Date.guYongs[theOne].isBeGuYong == false)
        {
            C_pan_GuYong.toGuYong(theOne);
            string name = C_Date.guYongs[theOne].Name;
            C_Client.show_XYC_commonNews("成功雇佣 <color=#ffff00>" + name + "</color> !", name);
        }
        else
        {
            // When the drawn mercenary is already hired, its soldier is found by matching Name,
            // and it gets one ATK level and one attack speed level.
            for (int i = 0; i < C_Date.Soldiers.Count; i++)
            {
                if (C_Date.Soldiers[i].Name == C_Date.guYongs[theOne].Name)
                {
                    C_pan_Soldier.to_upATK(i);
                    C_pan_Soldier.to_upAttCD(i);
                    C_Client.show_XYC_commonNews("<color=#ffff00>" + C_Date.Soldiers[i].Name + "</color> 攻击力升了1级，攻击速度升了1级!", C_Date.Soldiers[i].Name);
                    break;
                }
            }
        }
    }//无需重复读取，因为这是改变的数值变量

    //能量药剂
    public void xyc_nengLiangYaoJi()
    {
        if (C_Date.XingYunCao >= 30) { Buy_allThing(30, "能量药剂"); }
        else { C_Client.show_littleNews("幸运草不足"); }
    }
    private void buyEffect_xyc_nengLiangYaoJi()
    {
        List<int> QuanZhongs = new List<int>();
        // The index returned is used on C_Date.Soldiers, because the list is built from Soldiers
        // in the same order.
        for (int i = 0; i < C_Date.Soldiers.Count; i++) { QuanZhongs.Add(C_Date.Soldiers[i].QuanZhong); }
        int theOne = QuanZhongClass.theOne_QuanZhong(QuanZhongs);

        // Adds 30% of current ATK, truncated and at least 1; for example, ATK 3 gives 0.9, which
        // becomes 0 and is then raised to 1.
        long AddATK = (long)(C_Date.Soldiers[theOne].ATK * 0.3);
        if (AddATK <= 0) AddATK = 1;

        C_pan_Soldier.public_addATK(theOne, AddATK);
        string name = C_Date.Soldiers[theOne].Name;
        C_Client.show_XYC_commonNews(name + "喝下了能量药剂，攻击力+30%（<color=#ffff00>" + AddATK + "</color>）!", name);

        // The gold item's amount depends on ATK, so its label is refreshed after the ATK change.
        show_yiDuiJinBi();//同时更新以堆金币的数量
    }

    //雇佣兵版

    public void xyc_toGuYong(int x)
    {
        // Each case follows the same gate order: not already among Soldiers by name, then the
        // unlock requirement, then free if bought before, else the clover price, else a shortage
        // message.
        bool b = true;
        switch (x)
        {
            case 0:
                b = true;
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    if (C_Date.Soldiers[i].Name == "冰之女儿")
                    { b = false; break; }
                }
                if (b == true)
                {
                    if (C_Date.XYC_GouMaiJiLu[5] == 1) { Buy_allThing(0, "冰之女儿"); }
                    else if (C_Date.XingYunCao >= 100) { Buy_allThing(100, "冰之女儿"); }
                    else { C_Client.show_littleNews("幸运草不足"); }
                }
                else { C_Client.show_littleNews("你已经拥有了冰之女儿！"); }
                break;
            case 1:
                b = true;
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    if (C_Date.Soldiers[i].Name == "八岐大蛇")
                    { b = false; break; }
                }
                if (b == true)
                {
                    // Requirements are checked by guYongs index: 26 for this case, 25 for case 2,
                    // 28 for case 3, 24 for case 4 and 27 for case 5; case 6 checks
                    // TongGuanCiShu_new instead.
                    if (C_Date.guYongs[26].isBeGuYong)
                    {
                        if (C_Date.XYC_GouMaiJiLu[6] == 1) { Buy_allThing(0, "八岐大蛇"); }
                        else if (C_Date.XingYunCao >= 300) { Buy_allThing(300, "八岐大蛇"); }
                        else { C_Client.show_littleNews("幸运草不足"); }
                    }
                    else { C_Client.show_littleNews("你需要先拥有传说剑卫，才能雇佣八岐大蛇"); }
                }
                else { C_Client.show_littleNews("你已经拥有了八岐大蛇！"); }
                break;

            case 2:
                b = true;
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    if (C_Date.Soldiers[i].Name == "时之魔神")
                    { b = false; break; }
                }
                if (b == true)
                {
                    if (C_Date.guYongs[25].isBeGuYong)
                    {
                        if (C_Date.XYC_GouMaiJiLu[7] == 1) { Buy_allThing(0, "时之魔神"); }
                        else if (C_Date.XingYunCao >= 500) { Buy_allThing(500, "时之魔神"); }
                        else { C_Client.show_littleNews("幸运草不足"); }
                    }
                    else { C_Client.show_littleNews("你需要先拥有大法师，才能雇佣时之魔神"); }
                }
                else { C_Client.show_littleNews("你已经拥有了时之魔神！"); }
                break;
            case 3:
                b = true;
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    if (C_Date.Soldiers[i].Name == "万之恶魔")
                    { b = false; break; }
                }
                if (b == true)
                {
                    if (C_Date.guYongs[28].isBeGuYong)
                    {
                        if (C_Date.XYC_GouMaiJiLu[8] == 1) { Buy_allThing(0, "万之恶魔"); }
                        else if (C_Date.XingYunCao >= 1000) { Buy_allThing(1000, "万之恶魔"); }
                        else { C_Client.show_littleNews("幸运草不足"); }
                    }
                    else { C_Client.show_littleNews("你需要先拥有圣天使，才能雇佣万之恶魔"); }
                }
                else { C_Client.show_littleNews("你已经拥有了万之恶魔！"); }
                break;
            case 4:
                b = true;
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    if (C_Date.Soldiers[i].Name == "神鸡")
                    { b = false; break; }
                }
                if (b == true)
                {
                    if (C_Date.guYongs[24].isBeGuYong)
                    {
                        if (C_Date.XYC_GouMaiJiLu[10] == 1) { Buy_allThing(0, "神鸡"); }
                        else if (C_Date.XingYunCao >= 800) { Buy_allThing(800, "神鸡"); }
                        else { C_Client.show_littleNews("幸运草不足"); }
                    }
                    else { C_Client.show_littleNews("你需要先拥有惩戒天使，才能雇佣神鸡"); }
                }
                else { C_Client.show_littleNews("你已经拥有了神鸡！"); }
                break;

            case 5:
                b = true;
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    if (C_Date.Soldiers[i].Name == "蓝幼龙")
                    { b = false; break; }
                }
                if (b == true)
                {
                    if (C_Date.guYongs[27].isBeGuYong)
                    {
                        if (C_Date.XYC_GouMaiJiLu[11] == 1) { Buy_allThing(0, "蓝幼龙"); }
                        else if (C_Date.XingYunCao >= 1200) { Buy_allThing(1200, "蓝幼龙"); }
                        else { C_Client.show_littleNews("幸运草不足"); }
                    }
                    else { C_Client.show_littleNews("你需要先拥有冰霜女皇，才能雇佣蓝幼龙"); }
                }
                else { C_Client.show_littleNews("你已经拥有了蓝幼龙！"); }
                break;
            case 6:
                b = true;
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    if (C_Date.Soldiers[i].Name == "白龙驹")
                    { b = false; break; }
                }
                if (b == true)
                {
                    if (C_Date.TongGuanCiShu_new >= 1)
                    {
                        if (C_Date.XYC_GouMaiJiLu[12] == 1) { Buy_allThing(0, "白龙驹"); }
                        else if (C_Date.XingYunCao >= 1000) { Buy_allThing(1000, "白龙驹"); }
                        else { C_Client.show_littleNews("幸运草不足"); }
                    }
                    else { C_Client.show_littleNews("你需要先打倒圣空龙，才能雇佣白龙驹"); }
                }
                else { C_Client.show_littleNews("你已经拥有了白龙驹！"); }
                break;
            default: break;
        }
    }
    //确认购买雇佣兵部分
    private void buyEffect_xyc_toGuYong(int x)
    {
        // Hires first, then removes the shop image, then records ownership so goShow repeats the
        // removal on load, then resizes the list, which reads that record.
        xyc_guYong(x);//1.关联雇佣兵界面，
        destroyYongBing(x);//2.隐藏图片
        C_Date.XYC_haveGuYong[x] = 1;//3.存储
        change_Content();//4.更改content的长度
    }
    /// <summary>
    /// Maps shop index x from 0 to 6 to guYongs indices 29, 30, 31, 33, 34, 35 and 36; any other x
    /// does nothing.
    /// </summary>
    private static void xyc_guYong(int x)
    {
        string name;
        switch (x)
        {
            //0 冰之女儿
            case 0:   
                C_pan_GuYong.toGuYong(29);
                name = C_Date.guYongs[29].Name;
                C_Client.show_XYC_commonNews("成功雇佣 <color=#ffff00>" + name + "</color> !", name);
                break;
            //1 八岐大蛇
            case 1:   
                C_pan_GuYong.toGuYong(30);
                name = C_Date.guYongs[30].Name;
                C_Client.show_XYC_commonNews("成功雇佣 <color=#ffff00>" + name + "</color> !", name);
                break;
            //2 时之魔神
            case 2:   
                C_pan_GuYong.toGuYong(31);
                name = C_Date.guYongs[31].Name;
                C_Client.show_XYC_commonNews("成功雇佣 <color=#ffff00>" + name + "</color> !", name);
                break;
            //3 万之恶魔
            case 3:   
                C_pan_GuYong.toGuYong(33);
                name = C_Date.guYongs[33].Name;
                C_Client.show_XYC_commonNews("成功雇佣 <color=#ffff00>" + name + "</color> !", name);
                break;
            //4 神鸡
            case 4:   
                C_pan_GuYong.toGuYong(34);
                name = C_Date.guYongs[34].Name;
                C_Client.show_XYC_commonNews("成功雇佣 <color=#ffff00>" + name + "</color> !", name);
                break;
            //5 蓝幼龙
            case 5:   
                C_pan_GuYong.toGuYong(35);
                name = C_Date.guYongs[35].Name;
                C_Client.show_XYC_commonNews("成功雇佣 <color=#ffff00>" + name + "</color> !", name);
                break;
            //6 白龙驹
            case 6:   
                C_pan_GuYong.toGuYong(36);
                name = C_Date.guYongs[36].Name;
                C_Client.show_XYC_commonNews("成功雇佣 <color=#ffff00>" + name + "</color> !", name);
                break;
            default: break;
        }
    }
    //确认购买雇佣兵后销毁图片
    private void destroyYongBing(int x)
    {
        // Destroy removes the image's whole GameObject, so the shop row is gone and cannot be
        // brought back until the scene is loaded again.
        Destroy(img_XYC_yongBing[x].gameObject);
    }

    //加载存档时读取雇佣兵数据
    public static void loadGame_xyc_guYong(int x)//与buy雇佣兵相同，只是不减少幸运草
    {
        // Hires through the same mapping as a purchase, but without removing the image or touching
        // clovers or save flags.
        xyc_guYong(x);
    }
    
    //黄金之心
    public void xyc_HuangJinZhiXin()
    {
        if (C_Date.XingYunCao >= 200) { Buy_allThing(200, "黄金之心"); }
        else { C_Client.show_littleNews("幸运草不足"); }
    }
    private void buyEffect_xyc_HuangJinZhiXin()//通过这里的调用，可以把loadGame的方法也能实现
    {
        // Adds to Gold_CanShu rather than setting it, so each call raises the multiplier by
        // another 0.2.
        C_Date.Gold_CanShu += 0.2f;//金币获取额外增加20%
        Destroy(img_XYC_HuangJinZhiXin.gameObject);//恒有购买，销毁图片
    }

    //购买圣器
    public void xyc_ShengQi()//库存不足时，消耗幸运草
    {
        if (C_Date.XingYunCao >= 280) { Buy_allThing(280, "购买圣器"); }
        else { C_Client.show_littleNews("幸运草不足"); }
    }
    /// <summary>
    /// Charges 270 directly through changeXingYunCao, with no confirm dialog, and hides the
    /// previous result panel before drawing again.
    /// </summary>
    public void xyc_ShengQi_Again()//库存加额外的10圣器时，额外消耗幸运草
    {
        img_buyOKnews_ShengQi.gameObject.SetActive(false);
        if (C_Date.XingYunCao >= 270) { changeXingYunCao(-270); buyEffect_xyc_ShengQi(); }
        else { C_Client.show_littleNews("幸运草不足"); }
    }
    public void xyc_ShengQi_Close()
    {
        img_buyOKnews_ShengQi.gameObject.SetActive(false);
    }
    private void buyEffect_xyc_ShengQi()//获得或圣器升级，或新获得
    {
        List<int> QuanZhongs = new List<int>();
        for (int i = 0; i < C_Date.ShengQis_All.Count; i++) { QuanZhongs.Add(C_Date.ShengQis_All[i].QuanZhong); }
        // The drawn index points into ShengQis_All. Ownership is checked by reference in ShengQis,
        // and an owned item is then found by BianHao equal to that index, so the BianHao values
        // must match positions in ShengQis_All.
        int theOne = QuanZhongClass.theOne_QuanZhong(QuanZhongs);
        BaseShengQiClass one = C_Date.ShengQis_All[theOne];

        if (!C_Date.ShengQis.Contains(one))
        {
            C_Date.ShengQis.Add(one);
            C_ShengQi.addShengQi(one);//增加1个圣器
            C_ShengQi.effect_ShengQi(theOne);//增加产生的效果（显示列表更改的是Date）

            // ShengQiSprites is indexed by the same position in ShengQis_All.
            img_buyOK_ShengQi_tuXiang.GetComponent<Image>().overrideSprite = ShengQiSprite.ShengQiSprites[theOne];
            txt_buyOK_ShengQi.text = "获得了 <color=#ffff00>" + one.Name + "</color> ！";
            img_buyOKnews_ShengQi.gameObject.SetActive(true);
        }
        else
        {
            for (int i = 0; i < C_Date.ShengQis.Count; i++)
            {
                if (C_Date.ShengQis[i].BianHao == theOne)
                {
                    C_ShengQi.UpLvEffect_ShengQi(i);
                    break;
                }
            }

            img_buyOK_ShengQi_tuXiang.GetComponent<Image>().overrideSprite = ShengQiSprite.ShengQiSprites[theOne];
            txt_buyOK_ShengQi.text = "<color=#ffff00>" + one.Name + "</color> 升了1级！";
            img_buyOKnews_ShengQi.gameObject.SetActive(true);
        }
    }

    /*电视广告，价值获取部分*/
    //观看电视广告的运行部分
    public void costAndShowTVcd()//减少cd时间的部分
    {
        // Runs once a second and schedules itself again, so the XYC_TVcd and XYC_FXcd counters
        // drop by 1 per tick and stop at 0.
        Timer.Wait(1f, () =>
        {
            if (C_Date.XYC_TVcd > 0) { C_Date.XYC_TVcd--; }
            if (C_Date.XYC_FXcd > 0) { C_Date.XYC_FXcd--; }

            zhuanHuanTime();
            zhuanHuanTime_FX();

            // "D2" pads each part to two digits, so 3599 seconds is shown as 59:59.
            txt_TV.text="观看简短视频，获得 <color=#9400D3>10</color> 幸运草。\n    冷却 " 
                + TVcd_min.ToString("D2") + ":" + TVcd_second.ToString("D2");
            txt_FX.text = "分享游戏，获得 <color=#9400D3>15</color> 幸运草。\n （分享到朋友圈<color=#9400D3>双倍</color>奖励）\n    冷却 "
                + FXcd_hour.ToString("D2") + ":" + FXcd_min.ToString("D2")
                + ":" + FXcd_second.ToString("D2");
            
            costAndShowTVcd();
        });
    }
    private void zhuanHuanTime()
    {
        // Splits seconds into minutes and seconds; for example, 3600 gives 60 and 0, shown as
        // 60:00.
        TVcd_min = (int)C_Date.XYC_TVcd / 60;
        TVcd_second = (int)C_Date.XYC_TVcd - ((int)C_Date.XYC_TVcd / 60) * 60;
    }
    private void zhuanHuanTime_FX()
    {
        // Splits seconds into hours, minutes and seconds; for example, 3725 gives 1 hour, (3725 -
        // 3600) / 60 = 2 minutes and 125 - 120 = 5 seconds, shown as 01:02:05.
        FXcd_hour = (int)C_Date.XYC_FXcd / 3600;
        FXcd_min = ((int)C_Date.XYC_FXcd - ((int)C_Date.XYC_FXcd / 3600) * 3600) / 60;
        FXcd_second = (int)C_Date.XYC_FXcd - ((int)C_Date.XYC_FXcd / 3600) * 3600 - ((int)C_Date.XYC_FXcd - ((int)C_Date.XYC_FXcd / 3600) * 3600) / 60 * 60;
    }
    public void click_WatchTV()//减少cd时间，显示广告
    {
        // The 5 second lock is set whether or not the ad is shown, so a second tap within 5
        // seconds only shows the wait message.
        if (WaitForWatchTV == false)//连按控止
        {
            if (C_Date.XYC_TVcd <= 0) { show_AD(); }
            else { C_Client.show_littleNews("视频冷却中~"); }
            WaitForWatchTV = true;
            Timer.Wait(5f, () => { WaitForWatchTV = false; });
        }
        else { C_Client.show_littleNews("请稍等再试~"); }
    }
    //观看广告
    private void show_AD()
    {
        // IsReady is false until the "rewardedVideo" placement has loaded, so the ad is not shown
        // and a network hint appears instead.
        if (!UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo"))//有广告缓存标签的情况下，还不能显示广告
        {
            C_Client.show_littleNews("暂时无法播放视频，请检查你的网络，或者稍等再试~(试试打开手机的设置->隐私->广告->还原广告标识符)");
            return;
        }
        // HandleShowResult is called with the outcome when the ad ends, and it alone grants the
        // reward.
        UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions { resultCallback = HandleShowResult };
        UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
    }
    private void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)//3种抛出header情况
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                C_Client.show_littleNews_XYC("获得 <color=#ffff00>10</color> 幸运草！");
                // The reward and the one-hour cooldown only apply on Finished; a skipped ad sets
                // no cooldown, so it can be retried at once. Slot 9 of XYC_GouMaiJiLu counts
                // finished ad views.
                C_Date.XYC_TVcd = 3600;//60分钟变化！！！！！！！！
                C_Date.XYC_GouMaiJiLu[9] += 1;
                C_pan_XingYunCao.changeXingYunCao(10);
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped: break;
            case UnityEngine.Advertisements.ShowResult.Failed: C_Client.show_littleNews("暂时无法播放视频，请检查你的网络，或者稍等再试~(试试打开手机的设置->隐私->广告->还原广告标识符)"); break;
        }
    }
}
