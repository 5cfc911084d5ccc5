// The scenes a Unity build loads from its scene files, built here in code: Scene_null and
// Scene_Main, from the game's own components with their fields filled as in the editor. Art is blank: each
// sprite is an empty placeholder named by what it shows. Objects are named after the field that holds them
// (minus "_public"); a button that no field holds is named after the method it calls ("btn_" + the method
// name without "click_", with its constant argument after it: btn_building2, btn_xyc_toGuYong0).
using System;
using cn.sharesdk.unity3d;
using CompleteProject;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>Builds the named scene (registered as Engine.SceneBuilder).</summary>
    public static void Build(string scene)
    {
        // Dispatch goes by exact name: Scene_null gets only a SceneNullUse object, and any other
        // unknown name throws ArgumentException. A new scene therefore needs its own branch here.
        if (scene == "Scene_null") new GameObject("SceneNullUse").AddComponent<SceneNullUse>();
        else if (scene == "Scene_Main") BuildMain();
        else throw new ArgumentException("no scene " + scene);
    }

    /// <summary>
    /// SetParent with worldPositionStays false keeps the new object's local values instead of
    /// adjusting them to hold a world position. A null parent leaves the object at the scene root,
    /// which Prefab relies on.
    /// </summary>
    static GameObject Go(string name, Transform parent, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        // The active state is set before any component is added. On an object created inactive,
        // the components added later don't wake or start until something shows it, for example a
        // tab switch or SetActive(true).
        go.SetActive(active);
        return go;
    }
    /// <summary>
    /// Every builder funnels through here, so the name, parent and starting active state are fixed
    /// before the component exists.
    /// </summary>
    static T Add<T>(string name, Transform parent, bool active = true) where T : Component { return Go(name, parent, active).AddComponent<T>(); }
    static Text Txt(string name, Transform parent) { return Add<Text>(name, parent); }
    static Image Img(string name, Transform parent, bool active = true) { return Add<Image>(name, parent, active); }
    /// <summary>
    /// Each button is an Image with a Button on the same object. With no click action, no listener
    /// is added; the prefab buttons below rely on this and get their behaviour from an added
    /// ButtonClick component instead.
    /// </summary>
    static Button Btn(string name, Transform parent, UnityAction click = null)
    {
        Button b = Img(name, parent).gameObject.AddComponent<Button>();
        if (click != null) b.onClick.AddListener(click);
        return b;
    }
    /// <summary>
    /// make is called with 0 to n-1 in order, so objects land in array order and in that sibling
    /// order under a shared parent. For example, Txts("info_txts", info, 11) yields info_txts0 to
    /// info_txts10.
    /// </summary>
    static T[] Arr<T>(int n, Func<int, T> make) { var a = new T[n]; for (int i = 0; i < n; i++) a[i] = make(i); return a; }
    static Text[] Txts(string name, Transform parent, int n) { return Arr(n, i => Txt(name + i, parent)); }
    /// <summary>
    /// The object is created at the scene root (null parent) and handed to Engine.MakePrefab before
    /// the component is returned.
    /// </summary>
    static T Prefab<T>(string name) where T : Component { T c = Add<T>(name, null); Engine.MakePrefab(c.gameObject); return c; }
    /// <summary>
    /// Returns the Image, not the Button. Callers that need the Button fetch it with GetComponent,
    /// as btn_aGuYong_perfab does.
    /// </summary>
    static Image PrefabBtn<B>(string name) where B : Component
    {
        Image img = Prefab<Image>(name);
        img.gameObject.AddComponent<Button>();
        img.gameObject.AddComponent<B>();
        return img;
    }
    /// <summary>
    /// Each space-separated name becomes a new Sprite with only its name set, in input order. A
    /// sprite's index in the table is therefore its position in the string.
    /// </summary>
    static Sprite[] Sprites(string names) { return Array.ConvertAll(names.Split(' '), n => new Sprite { name = n }); }

    /// <summary>
    /// Everything is built inside this one call. Components on active objects wake as soon as they
    /// are added, before the fields below are filled, but their Start runs only after this method
    /// returns, so Start sees every field set. Sprite tables come first, then the canvas and its
    /// controllers, then the panels, then the prefabs.
    /// </summary>
    static void BuildMain()
    {
        // Sprite tables first: their Starts fill the static tables before anything reads them.
        var sprites = new GameObject("Sprites");
        // Digit sprites sit at the index equal to the digit, for example index 7 is "7".
        sprites.AddComponent<NumSprite>().NumSprites_public = Sprites("0 1 2 3 4 5 6 7 8 9");
        sprites.AddComponent<BOSSSprite>().BOSSSprites_public = Sprites("地狱恶犬 地狱三头犬 邪恶小龙师 邪恶小龙尊 虚空之虫 地食龙 黑暗守卫 混沌之眼 腐岩巨人 狰之刻印 地陨龙 红刹龙 冥王龙 圣空龙");
        sprites.AddComponent<SoldierSprite>().SoldierSprites_public = Sprites("小勇者 初级士兵 厨子战士 女弓手 女刀客 鹿战士 猴子战士 精怪战士 精怪火术士 皇家侍卫 人马射手 烟雾战士 皇家骑士 小人火剑士 小人冰魂使 小人风战士 小人魔导士 疾忍者 鸦天狗 赤恶鬼 柳剑客 天使战士 丰收天使 熔岩魔像 夜剑客 惩戒天使 大法师 传说剑卫 冰霜女皇 圣天使 冰之女儿 八岐大蛇 时之魔神 远古龙鲨 万之恶魔 神鸡 蓝幼龙 白龙驹");
        sprites.AddComponent<ShengQiSprite>().ShengQiSprites_public = Sprites("光之圣剑 魔之圣剑 火焰圣剑 冰霜圣剑 丰收之叶 大魔法帽 黄金之心 红龙之心 摄取之爪 钢炼拳套 光之匕首 魔之匕首 焰之匕首 冰之匕首 力量巨剑 黄金权杖 圣龙项链");
        sprites.AddComponent<ZiYuanSprite>().ZiYuanSprites_public = Sprites("面包 钢铁 冰霜 烈焰 魔能 神圣");

        // The canvas carries the game's controllers, so that they start with the scene whichever tab is shown.
        Canvas canvas = new GameObject("Canvas").AddComponent<Canvas>();
        // cv and g are the canvas's transform and object; every panel below hangs under cv.
        Transform cv = canvas.transform;
        GameObject g = cv.gameObject;
        C_Client cl = g.AddComponent<C_Client>();
        // These components get no fields from this method and are kept without a local reference.
        g.AddComponent<C_Server>(); g.AddComponent<C_SaveLoad>(); g.AddComponent<C_SpellSkill>(); g.AddComponent<C_ShengQi_Skill>();
        g.AddComponent<AntiCheatController>(); g.AddComponent<AndroidQuickController>(); g.AddComponent<example>();
        // The references kept here are needed because later lines fill their fields or bind
        // buttons to their methods.
        C_pan_Soldier so = g.AddComponent<C_pan_Soldier>();
        C_pan_GuYong gy = g.AddComponent<C_pan_GuYong>();
        C_pan_ZiYuan zy = g.AddComponent<C_pan_ZiYuan>();
        C_pan_XingYunCao xyc = g.AddComponent<C_pan_XingYunCao>();
        C_ShengQi sq = g.AddComponent<C_ShengQi>();
        C_JinHua jh = g.AddComponent<C_JinHua>();
        C_Book book = g.AddComponent<C_Book>();
        C_Win_New win = g.AddComponent<C_Win_New>();
        g.AddComponent<ShareSDK>();
        Mob_Share share = g.AddComponent<Mob_Share>();
        Purchaser shop = g.AddComponent<Purchaser>();
        GameCenterManager gcm = g.AddComponent<GameCenterManager>();
        TheTopSliderControl top = g.AddComponent<TheTopSliderControl>();
        ResetTheGame reset = g.AddComponent<ResetTheGame>();

        // Boss, HP and gold.
        cl.canvas_main_public = canvas;
        // Every click on the boss calls cl.click_UAttack.
        cl.btn_theBoss_public = Btn("btn_theBoss", cv, cl.click_UAttack);
        cl.ALLNumHPs_public = Go("ALLNumHPs", cv);
        // Nineteen digit images, img_NumHP0 to img_NumHP18, sit under ALLNumHPs. The plain txt_HP
        // text starts hidden; the gold display below is built the same way.
        cl.img_NumHPs_public = Arr(19, i => Img("img_NumHP" + i, cl.ALLNumHPs_public.transform));
        cl.txt_HP_public = Add<Text>("txt_HP", cv, false);
        cl.img_Gold_public = Go("img_Gold", cv);
        cl.img_NumGolds_public = Arr(19, i => Img("img_NumGold" + i, cl.img_Gold_public.transform));
        cl.txt_Gold_public = Add<Text>("txt_Gold", cv, false);

        // The five tabs and their panels; the soldier tab is shown first.
        Button[] tabs = cl.btn_topPanBtn_public = new[] {
            Btn("btn_soldier", cv, TheTopSliderControl.OnButtonClick_soldier), Btn("btn_guYong", cv, TheTopSliderControl.OnButtonClick_guyong),
            Btn("btn_ziYuan", cv, TheTopSliderControl.OnButtonClick_ziyuan), Btn("btn_xingYunCao", cv, TheTopSliderControl.OnButtonClick_xingyuncao),
            Btn("btn_book", cv, TheTopSliderControl.OnButtonClick_book) };
        // The tab frame starts as a child of the first tab, the soldier tab, which is the one
        // shown first.
        cl.img_TopBTNWaiKuang_public = Img("img_TopBTNWaiKuang", tabs[0].transform);
        // The red dot sits on the hire tab and starts hidden.
        gy.img_BtnGuYong_hongDian = Img("img_BtnGuYong_hongDian", tabs[1].transform, false);
        // Only the soldier panel starts active; the other four start inactive. Each assignment
        // stores the panel in TheTopSliderControl and yields it for its transform.
        Transform pSo = (top.pan_soldier = Go("pan_soldier", cv)).transform;
        Transform pGy = (top.pan_guYong = Go("pan_guYong", cv, false)).transform;
        // The resource panel is an Image held by C_pan_ZiYuan. Its GameObject is also given to
        // TheTopSliderControl, so both controllers point at one object.
        zy.pan_ziYuanMain = Img("pan_ziYuan", cv, false);
        Transform pZy = (top.pan_ziYuan = zy.pan_ziYuanMain.gameObject).transform;
        Transform pXyc = (top.pan_xingYunCao = Go("pan_xingYunCao", cv, false)).transform;
        Transform pBook = (top.pan_book = Go("pan_book", cv, false)).transform;

        // Soldiers: the list and the info of the selected one.
        so.Content_showSoldier_public = Go("Content_showSoldier", pSo);
        // The info view starts hidden. The button built inside it calls
        // click_ScrollView_soldierInfo.
        so.ScrollView_soldierInfo_public = Go("ScrollView_soldierInfo", pSo, false);
        Transform info = (so.Content_showSoldierInfo_public = Go("Content_showSoldierInfo", so.ScrollView_soldierInfo_public.transform)).transform;
        // Eleven texts and two images make up the selected soldier's info.
        so.info_txts_public = Txts("info_txts", info, 11);
        so.info_imgs_public = Arr(2, i => Img("info_imgs" + i, info));
        // No field holds these two buttons; their click binding is their only link to
        // C_pan_Soldier.
        Btn("btn_upATK", info, so.click_upATK);
        Btn("btn_Up_costAttCD", info, so.click_Up_costAttCD);
        Btn("btn_ScrollView_soldierInfo", so.ScrollView_soldierInfo_public.transform, so.click_ScrollView_soldierInfo);

        // Hiring, and evolving a hired soldier.
        gy.Content_guYongMain_public = Go("Content_guYongMain", pGy);
        gy.img_guYongWaiKuang_public = Img("img_guYongWaiKuang", pGy, false);
        // C_pan_ZiYuan owns the six resource texts shown in the hire panel, six being the number
        // of ZiYuanTypes values.
        zy.txt_ziYuans_inGuYong_public = Txts("txt_ziYuans_inGuYong", pGy, 6);
        Transform need = (gy.img_guYongNeed_public = Img("img_guYongNeed", pGy, false)).transform;
        gy.txt_soldierInfo_public = Txts("txt_soldierInfo", need, 4);
        gy.txt_guYongNeed_public = Txts("txt_guYongNeed", need, 3);
        gy.img_guYongNeed_ziYuan_public = Img("img_guYongNeed_ziYuan", need);
        gy.txt_whatZiYuanNeed_public = Txt("txt_whatZiYuanNeed", need);
        // No field holds the hire button itself; only its child text is kept, as txt_haveGuYong.
        gy.txt_haveGuYong_public = Txt("txt_haveGuYong", Btn("btnGuYong", need, gy.click_btnGuYong).transform);
        // The evolve button sits in the hire panel but calls C_JinHua.JinHua, whose confirm panel
        // image_JinHua is built next, starting hidden.
        gy.btn_JinHua_public = Btn("btn_JinHua", need, jh.JinHua);
        Btn("btn_closeGuYongNeed", need, gy.click_closeGuYongNeed);
        Transform jin = (jh.image_JinHua = Img("image_JinHua", pGy, false)).transform;
        jh.image_who = Img("image_who", jin);
        jh.text_ask = Txt("text_ask", jin); jh.text_ask2 = Txt("text_ask2", jin); jh.text_ask3 = Txt("text_ask3", jin);
        jh.text_howMuch_XYC = Txt("text_howMuch_XYC", jin); jh.text_howMuch_JinHuaMingE = Txt("text_howMuch_JinHuaMingE", jin);
        Btn("btn_JinHua_Yes", jin, jh.JinHua_Yes);
        Btn("btn_JinHua_No", jin, jh.JinHua_No);

        // Resources and buildings.
        zy.txt_ziYuans_public = Txts("txt_ziYuans", pZy, 6);
        zy.txt_buildings_public = Txts("txt_buildings", pZy, 6);
        // Each lambda captures its own parameter i, so btn_building3 calls click_btn_building(3).
        // The array Arr returns is discarded.
        Arr(6, i => Btn("btn_building" + i, pZy, () => zy.click_btn_building(i)));
        // Both img_NoSold and img_sold start active.
        zy.img_NoSold_public = Img("img_NoSold", pZy);
        zy.txt_ProduceCD_public = Txt("txt_ProduceCD", zy.img_NoSold_public.transform);
        Transform sold = (zy.img_sold_public = Img("img_sold", pZy)).transform;
        zy.txt_solds = Txts("txt_solds", sold, 4);
        zy.img_ziYuan = Img("img_ziYuan", sold);
        Btn("btn_ToBuild", sold, zy.click_ToBuild);

        // The clover shop; the visibility controller keeps its fixed entries (those never destroyed) on while
        // they are in view. The entries stand in a column 87 apart from the top of a content taller than the
        // 520-high viewport, as its layout group would put them; `scroll Content_shop DY` drags it.
        ScreenVisibleController view = Add<ScreenVisibleController>("Viewport_shop", pXyc);
        ((RectTransform)view.transform).sizeDelta = new Vector2(620, 520);
        // The shop content is stored in the C_pan_XingYunCao field named Content_showSoldier.
        var items = (RectTransform)(xyc.Content_showSoldier = Go("Content_shop", view.transform)).transform;
        items.sizeDelta = new Vector2(620, 1315);
        // With the pivot at the top centre and the default centred anchors, y 260 (half the 520
        // viewport height) puts the content's top edge on the viewport's top edge.
        items.pivot = new Vector2(0.5f, 1);
        items.anchoredPosition = new Vector2(0, 260);
        xyc.txt_XingYunCao_num_public = Txt("txt_XingYunCao_num", pXyc);
        Btn("btn_open_BuyXYC", pXyc, xyc.click_open_BuyXYC);
        Btn("btn_show_Img_shengQi", pXyc, sq.click_show_Img_shengQi);
        Button[] fixedItems = {
            Btn("btn_WatchTV", items, xyc.click_WatchTV), Btn("btn_toShare", items, share.toShare),
            Btn("btn_xyc_yiDuiJinBi", items, xyc.xyc_yiDuiJinBi), Btn("btn_xyc_tianCiBaoXiang", items, xyc.xyc_tianCiBaoXiang),
            Btn("btn_xyc_xingYunGuYong", items, xyc.xyc_xingYunGuYong), Btn("btn_xyc_nengLiangYaoJi", items, xyc.xyc_nengLiangYaoJi),
            Btn("btn_xyc_ShengQi", items, xyc.xyc_ShengQi) };
        // Only the seven fixed entries go into view.list. The gold-heart image and the seven
        // mercenary images are not registered.
        foreach (Button b in fixedItems) view.list.Add(b.GetComponent<RectTransform>());
        // These texts are children of the first two fixed entries, so the layout loop below does
        // not move them.
        xyc.txt_TV_public = Txt("txt_TV", fixedItems[0].transform);
        xyc.txt_FX_public = Txt("txt_FX", fixedItems[1].transform);
        xyc.txt_yiDuiJinBi_num_public = Txt("txt_yiDuiJinBi_num", fixedItems[2].transform);
        xyc.img_XYC_HuangJinZhiXin = Img("img_XYC_HuangJinZhiXin", items);
        Btn("btn_xyc_HuangJinZhiXin", xyc.img_XYC_HuangJinZhiXin.transform, xyc.xyc_HuangJinZhiXin);
        xyc.img_XYC_yongBing = Arr(7, i => Img("img_XYC_yongBing" + i, items));
        xyc.txt_YongBingHuaFei = Arr(7, i => Txt("txt_YongBingHuaFei" + i, xyc.img_XYC_yongBing[i].transform));
        // As with the buildings, each button passes its own index, so btn_xyc_toGuYong4 calls
        // xyc_toGuYong(4).
        Arr(7, i => Btn("btn_xyc_toGuYong" + i, xyc.img_XYC_yongBing[i].transform, () => xyc.xyc_toGuYong(i)));
        int place = 0;
        // A Transform enumerates only its direct children in sibling order: the 7 fixed buttons,
        // then img_XYC_HuangJinZhiXin, then the 7 mercenary images, 15 entries in all. Each
        // becomes 600×80 at y = −45 − 87·place. Place 0 centres at −45, with its top at −5; place
        // 14 centres at −1263, with its bottom at −1303, inside the 1315 height. The cast holds
        // because every child carries a UI component.
        foreach (RectTransform entry in items) { entry.sizeDelta = new Vector2(600, 80); entry.anchoredPosition = new Vector2(0, -45 - 87 * place++); }
        // The purchase panel starts hidden; its buttons call the Purchaser methods directly.
        Transform buy = (xyc.Image_BuyXYC = Img("Image_BuyXYC", pXyc, false)).transform;
        xyc.txt_XingYunCao_num_public_Buy = Txt("txt_XingYunCao_num_Buy", buy);
        Btn("btn_BuyConsumable", buy, shop.BuyConsumable); Btn("btn_BuyConsumable_two", buy, shop.BuyConsumable_two);
        Btn("btn_BuyConsumable_three", buy, shop.BuyConsumable_three); Btn("btn_BuyConsumable_four", buy, shop.BuyConsumable_four);
        Btn("btn_BuyNonConsumable", buy, shop.BuyNonConsumable); Btn("btn_BuySubscription", buy, shop.BuySubscription);
        Btn("btn_RestorePurchases", buy, shop.RestorePurchases);
        Btn("btn_close_BuyXYC", buy, xyc.click_close_BuyXYC);
        // The confirm dialog starts hidden; Yes and No go to C_pan_XingYunCao.
        Transform ask = (xyc.Image_XYCBuyThing_ask = Img("Image_XYCBuyThing_ask", pXyc, false)).transform;
        xyc.txt_XYCBuyThingTitle_ask = Txt("txt_XYCBuyThingTitle_ask", ask);
        Btn("btn_BuyYes", ask, xyc.BuyYes);
        Btn("btn_BuyNo", ask, xyc.BuyNo);
        // The chained assignment gives the same relic result image to both C_pan_XingYunCao and
        // C_ShengQi.
        Transform sqNews = (xyc.img_buyOKnews_ShengQi = sq.img_buyOKnews_ShengQi = Img("img_buyOKnews_ShengQi", pXyc, false)).transform;
        xyc.img_buyOK_ShengQi_tuXiang = Img("img_buyOK_ShengQi_tuXiang", sqNews);
        xyc.txt_buyOK_ShengQi = Txt("txt_buyOK_ShengQi", sqNews);
        Btn("btn_xyc_ShengQi_Again", sqNews, xyc.xyc_ShengQi_Again);
        Btn("btn_xyc_ShengQi_Close", sqNews, xyc.xyc_ShengQi_Close);

        // Relics.
        Transform sqPan = (sq.imgBackground_ShengQi_public = Img("imgBackground_ShengQi", pXyc, false)).transform;
        sq.Content_ShengQi_public = Go("Content_ShengQi", sqPan);
        sq.txt_ShengQi_Name_public = Txt("txt_ShengQi_Name", sqPan); sq.txt_ShengQi_LV_public = Txt("txt_ShengQi_LV", sqPan);
        sq.txt_ShengQi_Info_public = Txt("txt_ShengQi_Info", sqPan); sq.txt_ShengQi_costXYC_public = Txt("txt_ShengQi_costXYC", sqPan);
        sq.txt_ShengQi_XYCnum = Txt("txt_ShengQi_XYCnum", sqPan);
        sq.btn_LvUp_public = Btn("btn_LvUp", sqPan, sq.click_LvUp);
        Btn("btn_close_ImgShengQi", sqPan, sq.click_close_ImgShengQi);

        // The book tab: tips, instructions, credits, settings, worship, restart.
        Btn("btn_ZhiShi", pBook, book.click_ZhiShi);
        Btn("btn_showShuoMing", pBook, cl.click_showShuoMing);
        Btn("btn_showMingXie", pBook, cl.click_showMingXie);
        Btn("btn_DianZan", pBook, book.click_DianZan);
        Btn("btn_toShangChuanXYCQC", pBook, book.click_toShangChuanXYCQC);
        Btn("btn_ReStartGame", pBook, cl.click_ReStartGame);
        Btn("btn_Setting", pBook, book.click_Setting);
        Btn("btn_ChongBai", pBook, book.click_ChongBai);
        Transform set = (book.Image_Setting = Img("Image_Setting", pBook, false)).transform;
        // The four settings toggles are children of the hidden settings image.
        book.Toggle_diXiaoHao = Add<Toggle>("Toggle_diXiaoHao", set); book.Toggle_showDamInSoldier = Add<Toggle>("Toggle_showDamInSoldier", set);
        book.Toggle_showDamInBOSS = Add<Toggle>("Toggle_showDamInBOSS", set); book.Toggle_showSkill = Add<Toggle>("Toggle_showSkill", set);
        Btn("btn_Close_Setting", set, book.clickClose_Setting);
        Btn("btn_ResetTheGame", set, reset.click_ResetTheGame);
        Transform cb = (book.Image_ChongBai = Img("Image_ChongBai", pBook, false)).transform;
        // The seven choice buttons are kept in book.Button_CBs, and each passes its index to
        // click_ChongBai_selectOne.
        book.Button_CBs = Arr(7, i => Btn("btn_ChongBai_selectOne" + i, cb, () => book.click_ChongBai_selectOne(i)));
        book.txt_ChongBai_Title = Txt("txt_ChongBai_Title", cb);
        Btn("btn_ChongBai_ok", cb, book.click_ChongBai_ok);
        Btn("btn_ChongBai_reset", cb, book.click_ChongBai_reset);

        // A beaten boss: the win screens, the name panel at the end, the leaderboard.
        Transform bg = (win.img_background_win_public = Img("img_background_win", cv, false)).transform;
        win.img_theBOSS_public = Img("img_theBOSS", bg);
        Transform oldB = (win.img_News_OldBOSS_public = Img("img_News_OldBOSS", bg, false)).transform;
        win.txt_OldBOSS_Title_public = Txt("txt_OldBOSS_Title", oldB); win.txt_OldBOSS_Info_public = Txt("txt_OldBOSS_Info", oldB);
        Btn("btn_oldBOSSOK", oldB, win.click_oldBOSSOK);
        Transform newB = (win.img_News_NewBOSS_public = Img("img_News_NewBOSS", bg, false)).transform;
        win.img_theNewBOSS_public = Img("img_theNewBOSS", newB);
        win.txt_NewBOSS_Title_public = Txt("txt_NewBOSS_Title", newB); win.txt_NewBOSS_Info_public = Txt("txt_NewBOSS_Info", newB);
        // The score text starts inactive inside the already hidden new-boss panel.
        win.txt_GameDeFen_public = Add<Text>("txt_GameDeFen", newB, false);
        win.btn_NewBossOk = Btn("btn_NewBossOk", newB, win.click_newBOSSOK);
        // The only text this method sets on a live object is this button label.
        Txt("Text", win.btn_NewBossOk.transform).text = "确定";
        // The win controller and the leaderboard share the single GameCenterManager on the canvas.
        win.aNew = gcm;
        // The name panel is held by the win controller, carries its own PlayerNamePanelController,
        // and links back to the win controller.
        PlayerNamePanelController names = (win.Image_PlayerName_Panel = Img("Image_PlayerName_Panel", cv, false)).gameObject.AddComponent<PlayerNamePanelController>();
        names.input = Add<InputField>("input", names.transform);
        names.button = Btn("button", names.transform, names.OnClick);
        names.controller_Win = win;
        LeaderBoardController board = Add<LeaderBoardController>("pan_PHB", cv, false);
        // btn_PHB opens the hidden leaderboard and starts hidden itself.
        win.btn_PHB_public = Btn("btn_PHB", newB, () => board.gameObject.SetActive(true));
        win.btn_PHB_public.gameObject.SetActive(false);
        board.content = Go("content", board.transform);
        board.manager = gcm;
        // The starting type is the first of the four boards GameCenterManager loads.
        board.currentType = "com.miraLin.daboss.PHBScore";
        // The foreach variable is fresh on each pass, so each button switches to its own board.
        foreach (string type in new[] { "PHBScore", "PHBsoldier", "PHBarmy", "PHBNewWorldScore" })
            Btn("btn_" + type, board.transform, () => board.changeType("com.miraLin.daboss." + type));
        Btn("btn_close_PHB", board.transform, () => board.gameObject.SetActive(false));
        // Each leaderboard row prefab has rank, name and score texts.
        LeaderBoardImage row = Prefab<LeaderBoardImage>("prefab");
        row.rank = Txt("rank", row.transform); row.name = Txt("name", row.transform); row.score = Txt("score", row.transform);
        board.prefab = row.gameObject;

        // Objects the code only copies.
        cl.img_shouZhi_public = Img("img_shouZhi", cv, false);
        // From here on, the prefabs are made at the scene root through Prefab; fields hold them,
        // but they are not placed in the canvas.
        cl.perfab_txt_damage_public = Prefab<Text>("perfab_txt_damage");
        cl.perfab_txt_damageAtBoss_public = Prefab<Text>("perfab_txt_damageAtBoss");
        cl.numPerfab_public = Prefab<Image>("numPerfab");
        // The number prefab gets 19 child images, matching the 19 digit slots of the HP and gold
        // displays.
        Arr(19, i => Img("Image" + i, cl.numPerfab_public.transform));
        Transform lx = (cl.Image_liXian_perfab_public = Prefab<Image>("Image_liXian_perfab")).transform;
        Txts("txt_getNum_", lx, 6); Txt("txt_getGoldNum", lx); Img("img_gold", lx); Txt("Text_title", lx); Txt("Text_jak", lx);
        // This OK button has no listener; its ButtonClick_liXian component gives it its behaviour.
        Btn("btn_OK", lx).gameObject.AddComponent<ButtonClick_liXian>();
        Btn("btn_OK", (cl.Image_ShuoMing_perfab = Prefab<Image>("Image_ShuoMing_perfab")).transform).gameObject.AddComponent<ButtonClick_ShuoMing>();
        // ButtonClick_CloseParent is reused by the close or no buttons of several prefabs.
        Btn("btn_close", (cl.Image_MingXie_perfab = Prefab<Image>("Image_MingXie_perfab")).transform).gameObject.AddComponent<ButtonClick_CloseParent>();
        Transform rs = (cl.img_ReStartGame_perfab = Prefab<Image>("img_ReStartGame_perfab")).transform;
        Btn("btn_yes", rs).gameObject.AddComponent<ButtonClick_ReStart>();
        Btn("btn_no", rs).gameObject.AddComponent<ButtonClick_CloseParent>();
        Transform bx = (cl.Image_BuyXYC_perfab_public = Prefab<Image>("Image_BuyXYC_perfab")).transform;
        Txt("txt_title", bx); Txt("txt_num", bx);
        Btn("btn_OK", bx).gameObject.AddComponent<ButtonClick_BuyInfoOK>();
        Transform cn = (cl.Image_XYC_commonNews_perfab_public = Prefab<Image>("Image_XYC_commonNews_perfab")).transform;
        Img("Image_who", cn); Txt("txt_title", cn);
        Btn("btn_OK", cn).gameObject.AddComponent<ButtonClick_CloseParent>();
        Txt("txt_title", (cl.Image_noImgLongNews_perfab_public = Prefab<Image>("Image_noImgLongNews_perfab")).transform);
        Txt("txt_title", (cl.Image_noImgLittleNews_perfab_public = Prefab<Image>("Image_noImgLittleNews_perfab")).transform);
        Transform hn = (cl.Image_haveImgLittleNews_perfab_public = Prefab<Image>("Image_haveImgLittleNews_perfab")).transform;
        Img("Image_who", hn); Txt("txt_title", hn);
        cl.img_pingBiSoldier_public = Prefab<Image>("img_pingBiSoldier");
        cl.img_pingBiTopBtn_public = Prefab<Image>("img_pingBiTopBtn");
        cl.img_pingBiTopBtn_half_public = Prefab<Image>("img_pingBiTopBtn_half");
        // Tutorial prefabs one and three are buttons, each with its own click component; two and
        // four are plain images.
        cl.img_JiaoChengOne_public = PrefabBtn<ButtonClick_jiaoCheng_one>("img_JiaoChengOne");
        Img("img_shouZhi", cl.img_JiaoChengOne_public.transform).gameObject.AddComponent<ShouZhiTiaoDong>();
        Img("img_shouZhi", (cl.img_JiaoChengTwo_public = Prefab<Image>("img_JiaoChengTwo")).transform);
        cl.img_JiaoChengThree_public = PrefabBtn<ButtonClick_jiaoCheng_three>("img_JiaoChengThree");
        cl.img_JiaoChengFour_public = Prefab<Image>("img_JiaoChengFour");
        Transform sr = (so.img_aSoldier_perfab_public = PrefabBtn<ButtonClick>("img_aSoldier_perfab")).transform;
        Img("img_pic", sr);
        foreach (string n in new[] { "txt_name", "txt_lv_num", "txt_atk_num", "txt_attcd_num", "txt_skills" }) Txt(n, sr);
        // PrefabBtn returns the Image, so GetComponent fetches the Button that helper added.
        Transform gb = (gy.btn_aGuYong_perfab_public = PrefabBtn<GuYongClick>("btn_aGuYong_perfab").GetComponent<Button>()).transform;
        Img("img_pic", gb); Txt("txt_name", gb); Img("img_hongDian", gb, false);
        Transform sg = (sq.img_aShengQi_perfab_public = PrefabBtn<ButtonClick_ShengQi>("img_aShengQi_perfab")).transform;
        // Every relic row prefab starts with the level text "等级：1".
        Img("Image", sg); Txt("Text_Name", sg); Txt("Text_Lv", sg).text = "等级：1";
        Img("img_ziYuan", (zy.txt_ziYuan_perfab = Prefab<Text>("txt_ziYuan_perfab")).transform);
    }
}
