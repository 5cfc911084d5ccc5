/*
 * Drives the main screen's UI from the shared state in C_Date. Start copies inspector references
 * into static fields, so the many static methods can be called from other classes. It then draws
 * HP and gold, damage pop-ups, reward panels, toasts and a first-run tutorial chain. change_Both
 * is the central path: it caps and adjusts an incoming value by the current boss and a
 * C_Date.guYongs[36] bonus, subtracts it from C_Date.HP, grants boss rewards once, adds scaled
 * gold, then redraws. Short-lived visuals come from SimplePool and go back via DOTween callbacks
 * or Timer.Wait, while panels are instantiated and destroyed by click handlers that receive their
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


/// <summary>
/// Meant as a single scene instance: Start copies its inspector fields into the static fields
/// below, and a second instance would overwrite them.
/// </summary>
public class C_Client : MonoBehaviour
{
    //让挂载painPanel的地方给下面那句话关联上pan对象
    public Canvas canvas_main_public;
    /// <summary>
    /// These static twins of the public inspector fields let static methods called from other
    /// classes reach scene objects. Each one stays null until firstSet runs in Start, so no static
    /// display method should be called before that.
    /// </summary>
    private static Canvas canvas_main;
    public Text txt_HP_public;
    public Text txt_Gold_public;
    private static Text txt_HP;
    private static Text txt_Gold;
    public Text perfab_txt_damage_public;
    private static Text perfab_txt_damage;
    public Text perfab_txt_damageAtBoss_public;
    private static Text perfab_txt_damageAtBoss;
    public Button btn_theBoss_public;
    private static Button btn_theBoss;
    public Image img_boom_perfab;
    public Image img_ReStartGame_perfab;
    public GameObject ALLNumHPs_public;
    private static GameObject ALLNumHPs;
    public Image[] img_NumHPs_public;
    /// <summary>
    /// The 19 HP digit images, with index 0 as the 10^18 place. 19 is the digit count of the
    /// largest long, so any HP value fits.
    /// </summary>
    private static Image[] img_NumHPs = new Image[19];
    public GameObject img_Gold_public;
    private static GameObject img_Gold;
    public Image[] img_NumGolds_public;
    /// <summary>
    /// The gold digit images. Unlike the HP row, they are filled from index 0 to the left, with as
    /// many as the value has digits.
    /// </summary>
    private static Image[] img_NumGolds = new Image[19];
    public Image numPerfab_public;
    private static Image numPerfab;
    public Image Image_liXian_perfab_public;
    private static Image Image_liXian_perfab;
    /// <summary>
    /// These have no static twin because only instance methods (showShuoMing, showShuoMing_two,
    /// showMingXie) use them, so they are read straight from the inspector.
    /// </summary>
    public Image Image_ShuoMing_perfab;
    public Image Image_MingXie_perfab;
    public Image Image_BuyXYC_perfab_public;
    private static Image Image_BuyXYC_perfab;
    public Image Image_XYC_commonNews_perfab_public;
    private static Image Image_XYC_commonNews_perfab;
    public Image img_TopBTNWaiKuang_public;
    private static Image img_TopBTNWaiKuang;
    public Button[] btn_topPanBtn_public;
    /// <summary>
    /// Five top-panel buttons, the targets that moveImg_TopBTNWaiKuang can reparent the frame image
    /// onto.
    /// </summary>
    private static Button[] btn_topPanBtn = new Button[5];
    public Image Image_noImgLongNews_perfab_public;
    private static Image Image_noImgLongNews_perfab;
    public Image Image_noImgLittleNews_perfab_public;
    private static Image Image_noImgLittleNews_perfab;
    public Image Image_haveImgLittleNews_perfab_public;
    private static Image Image_haveImgLittleNews_perfab;
    public Image img_shouZhi_public;
    private static Image img_shouZhi;
    public Image img_pingBiSoldier_public;
    private static Image img_pingBiSoldier;
    public Image img_pingBiTopBtn_public;
    private static Image img_pingBiTopBtn;
    public Image img_pingBiTopBtn_half_public;
    private static Image img_pingBiTopBtn_half;
    public Image img_JiaoChengOne_public;
    private static Image img_JiaoChengOne;
    public Image img_JiaoChengTwo_public;
    private static Image img_JiaoChengTwo;
    public Image img_JiaoChengThree_public;
    private static Image img_JiaoChengThree;
    public Image img_JiaoChengFour_public;
    private static Image img_JiaoChengFour;
    /// <summary>
    /// Blocker instances made at runtime during the first-run tutorial. They are kept here so later
    /// tutorial steps, possibly run from timer callbacks, can destroy them.
    /// </summary>
    private static Image image_pingBiOne;
    private static Image image_pingBiSoldier;
    private static Image image_pingBitwo;
    private static Image image_pingBithree;
    //各种颜色
    private static Color color_XYC = new Color(1, 0.41960785f, 0.41960785f, 1);
    /// <summary>
    /// Scratch digit buffer for zhuanHuanHPNum, overwritten in full on each call.
    /// </summary>
    private static long[] nums_HP = new long[19];
    /// <summary>
    /// Digit count of the HP value last drawn by zhuanHuanHPNum. It starts at 19, matching the
    /// state where all digit images are shown.
    /// </summary>
    private static int HPhowMuch = 19;
    /// <summary>
    /// Scratch digit buffer for zhuanHuanGoldNum. Only the first as-many-as-digits entries are
    /// rewritten per call.
    /// </summary>
    private static long[] nums_Gold = new long[19];
    //离线
    private static long liXianGet_gold = 0;
    /// <summary>
    /// Amounts shown by the last show_liXian call, held until click_liXianOk grants and zeroes
    /// them. There is one shared set for the whole class, not one per panel.
    /// </summary>
    private static long[] liXianGet_ziYuan = new long[6];
    //说明书
    private static bool isBookClick = false;

    /// <summary>
    /// Order matters here: firstSet must fill the statics before goShow and show_BOSS use them.
    /// C_Date.firstSet and the ShuoMing panel run only when no "HaveSave" key exists in
    /// ObscuredPrefs, whereas alwayMustFirstSet runs on every launch.
    /// </summary>
    void Start()
    {
        Application.targetFrameRate = 60;

        firstSet();
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("HaveSave") == false)
        {
            C_Date.firstSet();
            showShuoMing();
        }
        C_Date.alwayMustFirstSet();
        goShow();
        show_BOSS();
    }

    /// <summary>
    /// Requires img_NumHPs_public and img_NumGolds_public to hold at least 19 entries and
    /// btn_topPanBtn_public at least 5. Otherwise the copy loops throw IndexOutOfRangeException and
    /// the remaining statics stay null.
    /// </summary>
    private void firstSet()
    {
        canvas_main = this.canvas_main_public;
        txt_HP = this.txt_HP_public;
        txt_Gold = this.txt_Gold_public;
        perfab_txt_damage = this.perfab_txt_damage_public;
        perfab_txt_damageAtBoss = this.perfab_txt_damageAtBoss_public;
        btn_theBoss = this.btn_theBoss_public;
        ALLNumHPs = this.ALLNumHPs_public;
        img_Gold = this.img_Gold_public;
        for (int t = 0; t < 19; t++)
        {
            img_NumHPs[t] = img_NumHPs_public[t];
            img_NumGolds[t] = img_NumGolds_public[t];
        }
        numPerfab = this.numPerfab_public;
        Image_liXian_perfab = this.Image_liXian_perfab_public;
        Image_BuyXYC_perfab = this.Image_BuyXYC_perfab_public;
        Image_XYC_commonNews_perfab = this.Image_XYC_commonNews_perfab_public;
        img_TopBTNWaiKuang = this.img_TopBTNWaiKuang_public;
        for (int t = 0; t < 5; t++)
        {
            btn_topPanBtn[t] = btn_topPanBtn_public[t];
        }
        Image_noImgLittleNews_perfab = this.Image_noImgLittleNews_perfab_public;
        Image_haveImgLittleNews_perfab = this.Image_haveImgLittleNews_perfab_public;
        img_shouZhi = this.img_shouZhi_public;
        img_pingBiSoldier = this.img_pingBiSoldier_public;
        img_pingBiTopBtn = this.img_pingBiTopBtn_public;
        img_pingBiTopBtn_half = this.img_pingBiTopBtn_half_public;
        img_JiaoChengOne = this.img_JiaoChengOne_public;
        img_JiaoChengTwo = this.img_JiaoChengTwo_public;
        img_JiaoChengThree = this.img_JiaoChengThree_public;
        img_JiaoChengFour = this.img_JiaoChengFour_public;
    }
    //多次的读档 显示
    private void goShow()
    {
        // The first, near-immediate callback adds C_Date.Soldiers[0] to the soldier panel, so that
        // list must be non-empty. The second callback, with the longer 1f delay, sets
        // C_SaveLoad.isLoadEnd, which show_SkillTxt checks. Skill texts therefore stay suppressed
        // until it runs. Both callbacks redraw HP and gold.
        Timer.Wait(0.001f, new TimerHandle(() => { C_pan_Soldier.addSoldier(C_Date.Soldiers[0]); show_Both(); }));
        Timer.Wait(1f, new TimerHandle(() => { C_SaveLoad.isLoadEnd = true; show_Both(); }));
    }
    /// <summary>
    /// The sprite index is C_Date.WhichBOSS capped at 13, so WhichBOSS 15 shows BOSSSprites[13].
    /// overrideSprite is used, which leaves the Image's own sprite field untouched.
    /// </summary>
    public static void show_BOSS()
    {
        if (C_Date.WhichBOSS <= 13)
        {
            btn_theBoss.GetComponent<Image>().overrideSprite = BOSSSprite.BOSSSprites[C_Date.WhichBOSS];
        }
        else
        {
            btn_theBoss.GetComponent<Image>().overrideSprite = BOSSSprite.BOSSSprites[13];
        }

    }
    //切换 显示钱和HP 是数字还是文本
    public static void change_showGoldTxtOrShowImg(int x)
    {
        // 0 selects the sprite-digit widgets and any other value selects the text widgets. Only
        // visibility changes here. The newly shown widgets keep whatever they last displayed until
        // a show_ method writes them, and which widgets those methods write depends on
        // C_Date.diXiaoHao, not on x.
        if (x == 0)
        {
            img_Gold.gameObject.SetActive(true);
            txt_Gold.gameObject.SetActive(false);

            ALLNumHPs.gameObject.SetActive(true);
            txt_HP.gameObject.SetActive(false);
        }
        else
        {
            img_Gold.gameObject.SetActive(false);
            txt_Gold.gameObject.SetActive(true);
            ALLNumHPs.gameObject.SetActive(false);
            txt_HP.gameObject.SetActive(true);
        }
    }
    //HP和GOLD的集体改变
    public static void change_Both(long x)
    {
        // Once C_Date.isWin is set by the killing hit below, every later call is ignored while it
        // stays set, so boss rewards are granted only once per win.
        if (!C_Date.isWin)
        {
            //不破表检测
            if (x > 9000000000000000000)
            {
                x = 9000000000000000000;
            }
            // A negative input becomes 0. Unless a boss rule below turns it positive, 0 skips the
            // whole HP and gold block.
            if (x < 0)
            {
                x = 0;
            }
            // Per-boss adjustments. Unity's integer Random.Range excludes its max, so Range(0,
            // 101) <= 7 matches 8 of 101 values, about 7.9%.
            switch (C_Date.WhichBOSS)
                {
                    case 4:
                        // On boss 4, about 7.9% of hits become 0 and do nothing. Otherwise a
                        // 2-in-501 roll grants resource index 0–5 in the amount 20 − 2 × index;
                        // for example, index 3 gives 14.
                        if (UnityEngine.Random.Range(0, 101) <= 7)
                        {
                            x = 0;
                        }
                        else if (UnityEngine.Random.Range(0, 501) <= 1)
                        {
                            int randZiYuan = UnityEngine.Random.Range(0, 6);
                            C_pan_ZiYuan.changeZiYuan(randZiYuan, 20 - randZiYuan * 2);
                        }
                        break;
                    case 8:
                        // Boss 8 takes a flat 93000 off each hit but keeps at least 1, so every
                        // hit lands: 100000 becomes 7000, while 50000 and even 0 become 1.
                        x -= 93000;
                        if (x <= 0)
                            x = 1;
                        break;
                    case 9:
                        if (UnityEngine.Random.Range(0, 101) <= 7)
                        {
                            x = 0;
                        }
                        break;
                    case 10:
                        // Bosses 10–13 scale damage by 0.9, 0.6, 0.3 and 0.1, truncating toward
                        // zero. A hit of 1000 becomes 900, 600, 300 or 100. On boss 13, hits below
                        // 10 become 0 and are ignored.
                        x = ((long)(x * 0.9));
                        break;
                    case 11:
                        x = ((long)(x * 0.6));
                        // On boss 11, a 2-in-401 roll also grants 13 of the fire resource, after
                        // the damage has already been cut to 60%.
                        if (UnityEngine.Random.Range(0, 401) <= 1)
                        {
                            C_pan_ZiYuan.changeZiYuan((int)ZiYuanTypes.fire, 13);
                        }
                        break;
                    case 12:
                        x = ((long)(x * 0.3));
                        break;
                    case 13:
                        x = ((long)(x * 0.1));
                        break;
                    default:
                        break;
                }
            //固涌工夫
            if(C_Date.guYongs[36].isBeGuYong)
            {
                // When C_Date.guYongs[36].isBeGuYong is set, damage is raised by 1.2 for WhichBOSS
                // up to 9 and by 1.3 for 10–13; above 13 it is unchanged. For example, 1000 on
                // boss 11 becomes 600 after the switch, then 780 here.
                if(C_Date.WhichBOSS<=9)
                {
                    x=(long)(x*1.2);
                }
                else if(C_Date.WhichBOSS>9&&C_Date.WhichBOSS<=13)
                {
                    x=(long)(x*1.3);
                }
                // A product above the cap, or one that came out negative from the double-to-long
                // conversion, is set back to the cap.
                if (x > 9000000000000000000 || x < 0)
                
                {
                    x = 9000000000000000000;
                }
            }
            // Zero, whether from a chance roll, truncation or the input, leaves HP, gold and the
            // display untouched.
            if (x > 0)
            {
                C_Date.HP -= x;
                // HP is floored at 0 and the win flags are set before any reward, so nested calls
                // stop at the isWin test. Then C_JinHua gets 1, the per-boss reward runs, and a
                // save and the win screen follow.
                if (C_Date.HP <= 0) //打死
                {
                    C_Date.HP = 0;
                    C_Date.isGameEnd = 1;
                    C_Date.isWin = true;
                    C_JinHua.addJinHuaMingE(1);
                    // Indexes 2 and 3 pass 0.07 and 0.1 to C_Server.change_ATK, but only for
                    // soldiers whose Name equals one of the four listed strings. Index 7 passes
                    // 0.05 for every soldier, 8 passes 0.07 to change_AttCD, and 9 does both.
                    // Indexes above 13 get no reward.
                    switch (C_Date.WhichBOSS)
                    {
                        case 0:
                            add_Gold(300000);
                            break;
                        case 1:
                            add_Gold(990000);
                            break;
                        case 2:
                            for (int i = 0; i < C_Date.Soldiers.Count; i++)
                            {
                                if (C_Date.Soldiers[i].Name == "小人冰魂使" || C_Date.Soldiers[i].Name == "小人风战士" || C_Date.Soldiers[i].Name == "小人火剑士" || C_Date.Soldiers[i].Name == "小人魔导士")
                                {
                                    C_Server.change_ATK(i, 0.07);
                                }
                            }
                            break;
                        case 3:
                            for (int i = 0; i < C_Date.Soldiers.Count; i++)
                            {
                                if (C_Date.Soldiers[i].Name == "小人冰魂使" || C_Date.Soldiers[i].Name == "小人风战士" || C_Date.Soldiers[i].Name == "小人火剑士" || C_Date.Soldiers[i].Name == "小人魔导士")
                                {
                                    C_Server.change_ATK(i, 0.1);
                                }
                            }
                            break;
                        case 4:
                            // Each call computes its amounts from C_Date.num_TianCiBaoXiang and
                            // then increments it, so the three panels opened here show rising
                            // amounts.
                            show_TianCiBaoXiang();
                            show_TianCiBaoXiang();
                            show_TianCiBaoXiang();
                            break;
                        case 5:
                            C_pan_ZiYuan.changeZiYuan((int)ZiYuanTypes.bread, 300000);
                            break;
                        case 6:
                            C_pan_ZiYuan.changeZiYuan((int)ZiYuanTypes.magic, 30000);
                            C_ShengQi.getAShengQi();
                            break;
                        case 7:
                            for (int i = 0; i < C_Date.Soldiers.Count; i++)
                            {
                                {
                                    C_Server.change_ATK(i, 0.05);
                                }
                            }
                            break;
                        case 8:
                            for (int i = 0; i < C_Date.Soldiers.Count; i++)
                            {
                                {
                                    C_Server.change_AttCD(i, 0.07);
                                }
                            }
                            break;
                        case 9:
                            for (int i = 0; i < C_Date.Soldiers.Count; i++)
                            {
                                C_Server.change_ATK(i, 0.07);
                                C_Server.change_AttCD(i, 0.07);
                            }
                            break;
                        case 10:
                            for (int i = 0; i < 2; i++)
                            {
                                C_ShengQi.getAShengQi();
                            }
                            break;
                        case 11:
                            for (int i = 0; i < 2; i++)
                            {
                                C_ShengQi.getAShengQi();
                            }
                            break;
                        case 12:
                            for (int i = 0; i < 3; i++)
                            {
                                C_ShengQi.getAShengQi();
                            }
                            break;
                        case 13:
                            for (int i = 0; i < 4; i++)
                            {
                                C_ShengQi.getAShengQi();
                            }
                            C_ShengQi.getAZhiDingShengQi(16);
                            break;

                    }
                    C_SaveLoad.toSaveGame();
                    C_Win_New.showTheWin();
                }
                //奖励
                if (C_Date.Gold + (long)(x * C_Date.Gold_CanShu) <= 9000000000000000000 && C_Date.Gold + (long)(x * C_Date.Gold_CanShu) >= 0)
                {
                    C_Date.Gold += (long)(x * C_Date.Gold_CanShu);
                }
                else
                {
                    C_Date.Gold = 9000000000000000000;
                }


                // diXiaoHao 0 means sprite digits and the sprite pop-up; any other value means
                // formatted text. showDamInBOSS set to 1 turns the pop-up off in either mode.
                if (C_Date.diXiaoHao == 0)
                {
                    if (C_Date.showDamInBOSS != 1)
                    {
                        show_Attack_atBoss(x);
                    }
                    zhuanHuanHPNum(); zhuanHuanGoldNum();
                }
                else
                {
                    if (C_Date.showDamInBOSS != 1)
                    {
                        show_Attack_atBoss_txt(x);
                    }
                    showTextHP(); showTextGold();
                }

            }

        }

    }
    //all
    public static void show_Both()
    {
        if (C_Date.diXiaoHao == 0)
        { zhuanHuanHPNum(); zhuanHuanGoldNum(); }
        else
        {
            showTextHP(); showTextGold();
        }
    }
    //HP
    public static void show_HP()
    {
        if (C_Date.diXiaoHao == 0)
        {
            zhuanHuanHPNum();
        }
        else
        {
            showTextHP();
        }
    }
    //GOLD
    public static void show_Gold()
    {
        if (C_Date.diXiaoHao == 0)
        {
            zhuanHuanGoldNum();
        }
        else
        {
            showTextGold();
        }
    }
    //花费金钱
    public static void cost_Gold(long x)
    {
        // Subtracts with no clamp. Callers in this class pass negative amounts to add gold; for
        // example, cost_Gold(-100) raises gold by 100. If gold ends up negative, both gold redraw
        // methods leave the old display in place.
        C_Date.Gold -= x;
        if (C_Date.diXiaoHao == 0)
        {
            zhuanHuanGoldNum();
        }
        else
        {
            showTextGold();
        }
    }
    //得到金钱
    public static void add_Gold(long x)
    {
        // Covers both ways past the range: a sum above the cap, and one that wrapped negative in
        // unchecked arithmetic. Either one sets gold to the cap.
        if (C_Date.Gold + x > 9000000000000000000 || C_Date.Gold + x < 0)
        {
            C_Date.Gold = 9000000000000000000;
        }
        else
        {
            C_Date.Gold += x;
        }
        if (C_Date.diXiaoHao == 0)
        {
            zhuanHuanGoldNum();
        }
        else
        {
            showTextGold();
        }
    }



    //数字HP的改变
    //自己随时调整 图片的位置 确保位数显示正确
    private static void zhuanHuanHPNum()
    {
        // With HP at 0 or below nothing is redrawn, so the last positive value stays on screen.
        if (C_Date.HP > 0)
        {
            long rest = C_Date.HP;
            //秒量 hp_numSprite x=属于第几个数字
            //改变完成
            for (int i = 0; i < 19; i++)
            {
                // Splits HP into 19 digits, with index 0 as the 10^18 place. Every power of ten up
                // to 10^18 is exact in a double, so the casts lose nothing. For HP 12345, indexes
                // 0–13 get 0 and 14–18 get 1, 2, 3, 4, 5. The leading digit stays below 10 because
                // values are capped at 9e18.
                nums_HP[i] = rest / (long)System.Math.Pow(10, 18 - i);
                img_NumHPs[i].GetComponent<Image>().overrideSprite = NumSprite.NumSprites[nums_HP[i]];
                rest -= nums_HP[i] * (long)System.Math.Pow(10, 18 - i);
            }
            //假数字
            HPhowMuch = C_Date.HP.ToString().Length;
            // Hides the leading-zero images, which for 12345 means indexes 0–13. Images are only
            // switched off here; reShowHPNum is this class's only way to turn them back on, so a
            // value with more digits than the last one drawn needs that call first.
            for (int i = 0; i < 19 - HPhowMuch; i++)
            {
                img_NumHPs[i].gameObject.SetActive(false);
            }
            // Shifts the whole row left by 15 units per hidden digit, at a fixed y of 157. For
            // 12345 the x offset is -15 × 14 = -210.
            ALLNumHPs.GetComponent<RectTransform>().anchoredPosition = new Vector2(-15 * (19 - HPhowMuch), 157);
        }
        else
        {
        }

    }
    //恢复图像
    public static void reShowHPNum()
    {
        // Turns every HP digit image back on. The next zhuanHuanHPNum hides the leading ones again
        // for the current value.
        for (int i = 0; i < 19; i++)
        {
            img_NumHPs[i].gameObject.SetActive(true);
        }
    }
    //文本HP的改变
    private static void showTextHP()
    {
        // The "0,0" custom format groups thousands with the current culture's separator and pads
        // to at least two digits: 1234567 gives "1,234,567" and 5 gives "05".
        txt_HP.text = (string.Format("{0:0,0}", C_Date.HP));
    }
    //数字GOLD的改变
    //自己随时调整 图片的位置 确保位数显示正确
    private static void zhuanHuanGoldNum()
    {
        // Gold digits are packed from index 0 using the value's own length. For 305, how is 3 and
        // images 0–2 get 3, 0, 5; a balance of 0 shows a single 0. A negative balance skips all
        // drawing.
        long rest = C_Date.Gold;
        if (rest >= 0)
        {
            int how = C_Date.Gold.ToString().Length;
            for (int i = 0; i < 19; i++)
            {
                if (how - i - 1 >= 0)
                {
                    nums_Gold[i] = rest / (long)System.Math.Pow(10, how - i - 1);
                    img_NumGolds[i].GetComponent<Image>().overrideSprite = NumSprite.NumSprites[nums_Gold[i]];
                    rest -= nums_Gold[i] * (long)System.Math.Pow(10, how - i - 1);
                }

            }
            //假数字
            for (int i = 0; i < 19; i++)
            {
                // Hides all 19 images and then reshows the first how of them, so a value shorter
                // than the previous one does not keep stale trailing digits.
                img_NumGolds[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < how; i++)
            {
                img_NumGolds[i].gameObject.SetActive(true);
            }
        }

    }
    //文本GOLD的改变
    private static void showTextGold()
    {
        long gold = C_Date.Gold;
        if (gold >= 0)
        {
            // Same thousands-grouped, two-digit-minimum format as showTextHP. A negative balance
            // leaves the old text in place.
            txt_Gold.text = (string.Format("{0:0,0}", gold));
        }
    }

    //对指定 士兵 伤害 写伤害
    public static void show_Attack(int where, long how)
    {
        // Pooled text is parented to soldier image where, so where must be a valid index into
        // C_Date.Soldier_imgs. The color is reset to black on every spawn because show_SkillTxt
        // uses the same prefab and turns it blue.
        Text a_txt = SimplePool.Spawn(perfab_txt_damage.gameObject).GetComponent<Text>(); //生成一个文本对象
        a_txt.text = ("" + how.ToString());//设置文本
        a_txt.transform.SetParent(C_Date.Soldier_imgs[where].transform);
        a_txt.GetComponent<Text>().color = Color.black;
        RectTransform the_RT = a_txt.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);//缩放
        the_RT.anchoredPosition = new Vector2(190, -20);//调整位置
        // Rises from y -20 to 50 over 1.5 s, then returns to SimplePool in OnComplete.
        the_RT.DOLocalMove(new Vector3(190, 50, 0), 1.5f, false).OnComplete(() =>
        {
            SimplePool.Despawn(a_txt.gameObject); });
    }
    //对boss 写显示字体
    private static void show_Attack_atBoss_txt(long how)
    {
        // Text-mode boss pop-up, prefixed with "-". It is placed at a random point with x in
        // −200..200 and y in −140..70, then drifts 70 units up over 1.5 s.
        Text a_txt = SimplePool.Spawn(perfab_txt_damageAtBoss.gameObject).GetComponent<Text>(); //生成一个文本对象
        a_txt.text = "-" + (how.ToString());//设置文本
        a_txt.transform.SetParent(btn_theBoss.transform);
        RectTransform the_RT = a_txt.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1.2f, 1.2f);//缩放                                                                
        int randX = UnityEngine.Random.Range(-200, 201);
        int randY = UnityEngine.Random.Range(-140, 71);
        the_RT.anchoredPosition = new Vector2(randX, randY);//调整位置
        the_RT.DOLocalMove(new Vector3(randX, randY + 70, 0), 1.5f, false).OnComplete(() =>
        {
            SimplePool.Despawn(a_txt.gameObject);
        });
    }

    //对boss 写伤害
    public static void show_Attack_atBoss(long how)
    {
        // The spawned prefab needs children named "Image0" to "Image18". Digits are split the same
        // way as in zhuanHuanHPNum, and every child is set active or inactive on each call, so a
        // reused instance carries no hidden digits from its last number.
        Image a_num = SimplePool.Spawn(numPerfab.gameObject).GetComponent<Image>();
        a_num.transform.SetParent(btn_theBoss.transform);
        RectTransform the_RT = a_num.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(0.7f, 0.7f);
        //数字显示
        long rest = how;
        long[] nums = new long[19];
        //改变完成
        for (int i = 0; i < 19; i++)
        {
            nums[i] = rest / (long)System.Math.Pow(10, 18 - i);
            a_num.transform.Find("Image" + i.ToString()).GetComponent<Image>().overrideSprite = NumSprite.NumSprites[nums[i]];
            rest -= nums[i] * (long)System.Math.Pow(10, 18 - i);
        }
        //假数字
        int howM = how.ToString().Length;
        for (int i = 0; i < 19; i++)
        {
            if (i < 19 - howM)
            {
                a_num.transform.Find("Image" + i.ToString()).gameObject.SetActive(false);
            }
            else
            {
                a_num.transform.Find("Image" + i.ToString()).gameObject.SetActive(true);
            }
        }
        //抖动
        int randX = UnityEngine.Random.Range(-210, 211);
        int randY = UnityEngine.Random.Range(-140, 71);
        // Shifts left 10.5 units per hidden leading digit, which equals 15 × 0.7 at this object's
        // 0.7 scale. A value of 12345 hides 14 images, so x = randX − 147, with randX in
        // −210..210.
        the_RT.anchoredPosition = new Vector2(randX - (19 - howM) * 10.5f, randY);//调整位置
        the_RT.DOLocalMove(new Vector3(randX - (19 - howM) * 10.5f, randY + 70, 0), 1.5f, false).OnComplete(() =>
        {
            SimplePool.Despawn(a_num.gameObject);
        });
    }
    public void click_UAttack()
    {
        // Inspector-bound handler that forwards the tap to C_Server.Attack_u.
        C_Server.Attack_u();
    }
    //让士兵显示 文本 值
    public static void show_SkillTxt(int where, string whatString)
    {
        // Shown only when C_Date.showSkill is 0 and loading has finished, so nothing appears
        // before goShow's later callback. It uses the same prefab as show_Attack but in blue. x
        // jitters −50..30 and y −4..16 around (140, −40), then the text rises 40 over 1.5 s.
        if (C_Date.showSkill == 0 && C_SaveLoad.isLoadEnd)
        {
            Text a_txt = SimplePool.Spawn(perfab_txt_damage.gameObject).GetComponent<Text>(); //生成一个文本对象
            a_txt.text = (whatString);//设置文本
            a_txt.transform.SetParent(C_Date.Soldier_imgs[where].transform);
            a_txt.GetComponent<Text>().color = Color.blue;
            RectTransform the_RT = a_txt.GetComponent<RectTransform>();
            the_RT.localScale = new Vector2(1.2f, 1.2f);//缩放					
            int randX = UnityEngine.Random.Range(-50, 31);
            int randY = UnityEngine.Random.Range(-4, 17);
            the_RT.anchoredPosition = new Vector2(140 + randX, -40 + randY);//调整位置
            the_RT.DOLocalMove(new Vector3(140 + randX, -40 + randY + 40, 0), 1.5f, false).OnComplete(() =>
            {
                SimplePool.Despawn(a_txt.gameObject);
            });
        }
    }

    //写 离线奖励界面 状态
    public static void show_liXian(long how, long[] howZiYuan)
    {
        // The panel is instantiated rather than pooled and is closed by click_liXianOk. howZiYuan
        // needs at least six entries. Amounts are only shown and stored here; nothing is granted
        // until OK.
        Image a_Image = UnityEngine.Object.Instantiate<Image>(Image_liXian_perfab);
        a_Image.transform.SetParent(canvas_main.transform);
        RectTransform the_RT = a_Image.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 0);
        // Stored in shared statics, so if a second panel opens before OK, its amounts replace the
        // earlier ones. The first OK grants them and zeroes the store, and any later OK grants
        // nothing.
        liXianGet_gold = how;
        for (int i = 0; i < 6; i++)
        {
            liXianGet_ziYuan[i] = howZiYuan[i];
            a_Image.transform.Find("txt_getNum_" + i.ToString()).GetComponent<Text>().text = liXianGet_ziYuan[i].ToString();
        }
        a_Image.transform.Find("txt_getGoldNum").GetComponent<Text>().text = liXianGet_gold.ToString();
        a_Image.transform.Find("Text_jak").GetComponent<Text>().text = theJak();
    }
    private static string theJak()
    {
        string how = ("嗯...");
        // Random.Range(0, 8) yields 0–7, matching the eight cases, so one of the eight tips is
        // always returned.
        switch (UnityEngine.Random.Range(0, 8))
        {
            case 0:
                how = ("后期的BOSS会掉落圣器！");
                break;
            case 1:
                how = ("鹿战士好像有话要跟你说！");
                break;
            case 2:
                how = ("手机热？可以到设置里设置低耗模式！");
                break;
            case 3:
                how = ("每打掉一个boss，会获得一些意外的惊喜！");
                break;
            case 4:
                how = ("建筑每50级，该建筑产量+10%(冰霜、烈焰为+1%)");
                break;
            case 5:
                how = ("幸运草佣兵购买过一次后，以后免费！");
                break;
            case 6:
                how = ("可以在雇佣界面进化已雇佣的士兵！");
                break;
            case 7:
                how = ("进化获得的新技能在通关后依然保留。");
                break;
        }
        return how;
    }
    //离线界面，确定键
    public static void click_liXianOk(GameObject xGB)
    {
        // A negative cost adds the stored gold through cost_Gold, which applies no cap. Resources
        // go to C_pan_ZiYuan one index at a time, and each stored amount is zeroed right after it
        // is granted.
        cost_Gold(-1 * liXianGet_gold);
        for (int i = 0; i < 6; i++)
        {
            C_pan_ZiYuan.changeZiYuan(i, liXianGet_ziYuan[i]);
            liXianGet_ziYuan[i] = 0;
        }
        Destroy(xGB);
        liXianGet_gold = 0;
    }

    //点击显示说明书
    public void click_showShuoMing()
    {
        // Nothing in this class clears isBookClick. After the first opening from this button,
        // click_shuoMingOk only closes panels and no longer starts the tutorial.
        isBookClick = true;
        showShuoMing_two();
    }
    //显示说明书界面
    private void showShuoMing()
    {
        // First-run version of the panel. Besides the panel, it spawns two blockers: one at y
        // −508, kept in image_pingBiOne, and one at y 17, kept in image_pingBiSoldier. Later
        // tutorial steps destroy both.
        Image a_ShuoMing = UnityEngine.Object.Instantiate<Image>(Image_ShuoMing_perfab);
        a_ShuoMing.transform.SetParent(canvas_main.transform);
        RectTransform the_RT = a_ShuoMing.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 0);
        //暂时屏蔽顶部按钮
        Image a_pingBiTopBtn = UnityEngine.Object.Instantiate<Image>(img_pingBiTopBtn);
        a_pingBiTopBtn.transform.SetParent(canvas_main.transform);
        RectTransform the_RT_BTN = a_pingBiTopBtn.GetComponent<RectTransform>();
        the_RT_BTN.localScale = new Vector2(1, 1);
        the_RT_BTN.anchoredPosition = new Vector2(0, -508);
        image_pingBiOne=a_pingBiTopBtn;

        //暂时屏蔽介绍
        Image a_pingBiSoldier = UnityEngine.Object.Instantiate<Image>(img_pingBiSoldier);
        a_pingBiSoldier.transform.SetParent(canvas_main.transform);
        RectTransform the_RT_Soldier = a_pingBiSoldier.GetComponent<RectTransform>();
        the_RT_Soldier.localScale = new Vector2(1, 1);
        the_RT_Soldier.anchoredPosition = new Vector2(0, 17);
        image_pingBiSoldier = a_pingBiSoldier;
    }
    public static void click_shuoMingOk(GameObject xGB)
    {
        // When isBookClick is false, the panel came from showShuoMing, which set
        // image_pingBiSoldier. That blocker is removed and tutorial step one starts; the top
        // blocker stays until step two's timer.
        Destroy(xGB);
        if (!isBookClick)
        {
            //暂时屏蔽介绍
            Destroy(image_pingBiSoldier.gameObject);
            show_jiaoCheng_one();
        }
    }
    //点击显示说明书
    private void showShuoMing_two()
    {
        // Same panel as showShuoMing but without blockers, used when it is reopened from the
        // button.
        Image a_ShuoMing = UnityEngine.Object.Instantiate<Image>(Image_ShuoMing_perfab);
        a_ShuoMing.transform.SetParent(canvas_main.transform);
        RectTransform the_RT = a_ShuoMing.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 0);
    }
    //显示教程1
    private static void show_jiaoCheng_one()
    {
        //教程
        Image a_jiaoCheng = UnityEngine.Object.Instantiate<Image>(img_JiaoChengOne);
        // Step one is instantiated here. click_jiaoCheng_one starts step two before destroying
        // this object.
        a_jiaoCheng.transform.SetParent(canvas_main.transform);
        RectTransform the_RT_jiaoCheng = a_jiaoCheng.GetComponent<RectTransform>();
        the_RT_jiaoCheng.localScale = new Vector2(1, 1);
        the_RT_jiaoCheng.anchoredPosition = new Vector2(0, 17);
    }
    public static void click_jiaoCheng_one(GameObject xGB)
    {
        show_jiaoCheng_two();
        Destroy(xGB);
    }
    //显示教程2
    private static void show_jiaoCheng_two()
    {
        //教程
        Image a_jiaoCheng = SimplePool.Spawn(img_JiaoChengTwo.gameObject).GetComponent<Image>();
        // Step two comes from SimplePool and is placed at (258, −334). Its child img_shouZhi is
        // then moved to (−30, 10) over 3 s.
        a_jiaoCheng.transform.SetParent(canvas_main.transform);
        RectTransform the_RT_jiaoCheng = a_jiaoCheng.GetComponent<RectTransform>();
        the_RT_jiaoCheng.localScale = new Vector2(1, 1);
        the_RT_jiaoCheng.anchoredPosition = new Vector2(258, -334);
        //手指外挂
        a_jiaoCheng.transform.Find("img_shouZhi").gameObject.GetComponent<RectTransform>().DOLocalMove(new Vector3(-30, 10, 0), 3, false);
        //5秒消失
        Timer.Wait(5f,new TimerHandle(()=>{
            // Runs after the 5f wait. It needs image_pingBiOne from a first-run showShuoMing: it
            // removes that top blocker, returns step two to the pool, and opens step three.
            Destroy(image_pingBiOne.gameObject);
            SimplePool.Despawn(a_jiaoCheng.gameObject);show_jiaoCheng_three();
            }));
    }
    //显示教程3
    private static void show_jiaoCheng_three()
    {
        //封顶屏蔽按扭
        Image a_pingBiTopBtn = UnityEngine.Object.Instantiate<Image>(img_pingBiTopBtn_half);
        // Replaces the full top blocker with two half blockers at x −185 and x 180, both at y
        // −508, kept in image_pingBitwo and image_pingBithree. Step three's panel then goes at y
        // −508.
        a_pingBiTopBtn.transform.SetParent(canvas_main.transform);
        RectTransform theRT = a_pingBiTopBtn.GetComponent<RectTransform>();
        theRT.localScale = new Vector2(1, 1);
        theRT.anchoredPosition = new Vector2(-185, -508);
        image_pingBitwo = a_pingBiTopBtn;
        a_pingBiTopBtn = UnityEngine.Object.Instantiate<Image>(img_pingBiTopBtn_half);
        a_pingBiTopBtn.transform.SetParent(canvas_main.transform);
        theRT = a_pingBiTopBtn.GetComponent<RectTransform>();
        theRT.localScale = new Vector2(1, 1);
        theRT.anchoredPosition = new Vector2(180, -508);
        image_pingBithree = a_pingBiTopBtn;
        Image a_jiaoCheng = UnityEngine.Object.Instantiate<Image>(img_JiaoChengThree);
        a_jiaoCheng.transform.SetParent(canvas_main.transform);
        RectTransform the_RT_jiaoCheng = a_jiaoCheng.GetComponent<RectTransform>();
        the_RT_jiaoCheng.localScale = new Vector2(1, 1);
        the_RT_jiaoCheng.anchoredPosition = new Vector2(0, -508);
    }
    public static void click_jiaoCheng_three(GameObject xGB)
    {
        // Removes both half blockers and step three. The last step follows only after a further 5f
        // wait.
        Destroy(image_pingBitwo.gameObject);Destroy(image_pingBithree.gameObject);
        Destroy(xGB);
        Timer.Wait(5f,new TimerHandle(()=>{
            show_jiaoCheng_four();
            }));
    }
    //显示教程4
    private static void show_jiaoCheng_four()
    {
        // Step four is pooled and removed by its own 8f timer, so it needs no click handler.
        Image a_jiaoCheng = SimplePool.Spawn(img_JiaoChengFour.gameObject).GetComponent<Image>();
        a_jiaoCheng.transform.SetParent(canvas_main.transform);
        RectTransform the_RT_jiaoCheng = a_jiaoCheng.GetComponent<RectTransform>();
        the_RT_jiaoCheng.localScale = new Vector2(1, 1);
        the_RT_jiaoCheng.anchoredPosition = new Vector2(0, 0);
        //8秒消失
        Timer.Wait(8f,new TimerHandle(()=>{
            SimplePool.Despawn(a_jiaoCheng.gameObject);
            }));
    }
    
    //点击显示鸣谢
    public void click_showMingXie()
    {
        showMingXie();
    }
    //显示明谢界面
    private void showMingXie()
    {
        Image a_MingXie = UnityEngine.Object.Instantiate<Image>(Image_MingXie_perfab);
        a_MingXie.transform.SetParent(canvas_main.transform);
        RectTransform the_RT = a_MingXie.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 0);
    }


    //移动金钱和HP旁边的说明小方块
    public static void moveImg_TopBTNWaiKuang(int x)
    {
        // Reparents the single frame image onto top button x (0–4). Position and scale are then
        // reset because SetParent keeps world position by default.
        img_TopBTNWaiKuang.transform.SetParent(btn_topPanBtn[x].transform);
        img_TopBTNWaiKuang.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        img_TopBTNWaiKuang.GetComponent<RectTransform>().localScale = new Vector2(1, 1);
    }

    //写天赐宝箱获得物品
    public static void show_TianCiBaoXiang()
    {
        // Reuses the liXian panel prefab with a color_XYC tint and white title and tip, but grants
        // its contents immediately, so its OK handler only closes it.
        Image Image_liXian_perfab_TCBX = UnityEngine.Object.Instantiate<Image>(Image_liXian_perfab);
        //让三按钮颜色不同
        Image_liXian_perfab_TCBX.GetComponent<Image>().color = color_XYC;
        Image_liXian_perfab_TCBX.transform.SetParent(canvas_main.transform);
        RectTransform the_RT = Image_liXian_perfab_TCBX.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 0);
        Image_liXian_perfab_TCBX.transform.Find("Text_title").GetComponent<Text>().text = ("获得了大量物资！");
        Image_liXian_perfab_TCBX.transform.Find("Text_jak").GetComponent<Text>().text = ("天赐的宝箱,象征着丰收");
        Image_liXian_perfab_TCBX.transform.Find("Text_title").GetComponent<Text>().color = Color.white;
        Image_liXian_perfab_TCBX.transform.Find("Text_jak").GetComponent<Text>().color = Color.white;
        //获得物品值
        long[] theNums = new long[7];
        // Example with num_TianCiBaoXiang 2 and Buildings[0] 10: 1000 + 120 + 1400 = 2520, and
        // gold is 100 + 200 = 300. The counter is read before it is incremented, so each chest is
        // larger than the last.
        theNums[0] = 1000 + C_Date.num_TianCiBaoXiang * 60 + C_Date.Buildings[0] * 140;
        theNums[1] = 1000 + C_Date.num_TianCiBaoXiang * 60 + C_Date.Buildings[1] * 140;
        theNums[2] = 700 + C_Date.num_TianCiBaoXiang * 50 + C_Date.Buildings[2] * 130;
        theNums[3] = 700 + C_Date.num_TianCiBaoXiang * 50 + C_Date.Buildings[3] * 130;
        theNums[4] = 600 + C_Date.num_TianCiBaoXiang * 30 + C_Date.Buildings[4] * 120;
        theNums[5] = 600 + C_Date.num_TianCiBaoXiang * 30 + C_Date.Buildings[5] * 120;
        theNums[6] = 100 + C_Date.num_TianCiBaoXiang * 100;
        C_Date.num_TianCiBaoXiang++;
        for (int i = 0; i < 6; i++)
        {
            Image_liXian_perfab_TCBX.transform.Find("txt_getNum_" + i.ToString()).GetComponent<Text>().text = "<color=#ffff00>" + theNums[i].ToString() + "</color>";
        }
        Image_liXian_perfab_TCBX.transform.Find("txt_getGoldNum").GetComponent<Text>().text = "<color=#ffff00>" + theNums[6].ToString() + "</color>";
        //换算金钱和增加资源
        cost_Gold(-1 * theNums[6]);
        for (int i = 0; i < 6; i++)
        {
            C_pan_ZiYuan.changeZiYuan(i, theNums[i]);
        }
    }
    //天赐宝箱ok
    public static void click_TianCiBaoXiangOk(GameObject xGB)
    {
        Destroy(xGB);
    }
    //写摄取之爪获得物品
    public static void show_sheQuZhiZhuaGet(int[] how)
    {
        // Same tinted panel, raised to y 60. The gold text and icon are hidden because only the
        // six resources are granted, immediately, through C_pan_ZiYuan, and how needs at least six
        // entries.
        Image Image_liXian_perfab_SQZZ = UnityEngine.Object.Instantiate<Image>(Image_liXian_perfab);
        Image_liXian_perfab_SQZZ.GetComponent<Image>().color = color_XYC;
        Image_liXian_perfab_SQZZ.transform.SetParent(canvas_main.transform);
        RectTransform the_RT = Image_liXian_perfab_SQZZ.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 60);
        Image_liXian_perfab_SQZZ.transform.Find("Text_title").GetComponent<Text>().text = ("摄取之爪抓到了很多资源！");
        Image_liXian_perfab_SQZZ.transform.Find("Text_jak").GetComponent<Text>().text = (string.Empty);
        Image_liXian_perfab_SQZZ.transform.Find("Text_title").GetComponent<Text>().color = Color.white;
        Image_liXian_perfab_SQZZ.transform.Find("Text_jak").GetComponent<Text>().color = Color.white;
        //获得物品值
        for (int i = 0; i < 6; i++)
        {
            Image_liXian_perfab_SQZZ.transform.Find("txt_getNum_" + i.ToString()).GetComponent<Text>().text = "<color=#ffff00>" + how[i].ToString() + "</color>";
        }
        //不是金钱
        Image_liXian_perfab_SQZZ.transform.Find("txt_getGoldNum").gameObject.SetActive(false);
        Image_liXian_perfab_SQZZ.transform.Find("img_gold").gameObject.SetActive(false);
        //增加资源
        for (int i = 0; i < 6; i++)
        {
            C_pan_ZiYuan.changeZiYuan(i, how[i]);
        }

    }
    public static void show_buyXYC(int how)
    {
        // Display only: the count appears in the title and in txt_num, but nothing is added to any
        // total here.
        Image Image_BuyXYC_perfab_XYC = UnityEngine.Object.Instantiate<Image>(Image_BuyXYC_perfab);
        Image_BuyXYC_perfab_XYC.transform.SetParent(canvas_main.transform);
        RectTransform the_RT = Image_BuyXYC_perfab_XYC.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 0);
        Image_BuyXYC_perfab_XYC.transform.Find("txt_title").GetComponent<Text>().text = "\n您购买获得了 <color=#ffff00>" + how.ToString() + "</color> 幸运草！";
        Image_BuyXYC_perfab_XYC.transform.Find("txt_num").GetComponent<Text>().text = "<color=#ffff00>" + how.ToString() + "</color>";
    }
    //销毁 父物体
    public static void click_closeParentGB(GameObject xGB)
    {
        Destroy(xGB);
    }
    //显示xyc各种状态
    public static void show_XYC_commonNews(string sayWhat, string who)
    {
        // The panel icon comes from SoldierSprite.whatSoldierSpriteUWant for who, and the
        // background takes color_XYC.
        Image Image_XYC_commonNews_perfab_XYC = UnityEngine.Object.Instantiate<Image>(Image_XYC_commonNews_perfab);
        Image_XYC_commonNews_perfab_XYC.transform.SetParent(canvas_main.transform);
        //图片
        Image_XYC_commonNews_perfab_XYC.transform.Find("Image_who").GetComponent<Image>().overrideSprite = SoldierSprite.whatSoldierSpriteUWant(who);
        RectTransform the_RT = Image_XYC_commonNews_perfab_XYC.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 0);
        Image_XYC_commonNews_perfab_XYC.transform.Find("txt_title").GetComponent<Text>().text = sayWhat;
        Image_XYC_commonNews_perfab_XYC.GetComponent<Image>().color = color_XYC;
    }
    //显示图片和按钮的xyc各种状态
    public static void show_ImageAndBtnOK_commonNews(string sayWhat, Sprite whatSprite)
    {
        // Same prefab, but with the caller's sprite at half scale. Each panel is a fresh
        // Instantiate, so the scale change does not carry over to later panels.
        Image Image_XYC_commonNews_perfab_XYC = UnityEngine.Object.Instantiate<Image>(Image_XYC_commonNews_perfab);
        Image_XYC_commonNews_perfab_XYC.transform.SetParent(canvas_main.transform);
        //图片
        Image_XYC_commonNews_perfab_XYC.transform.Find("Image_who").GetComponent<Image>().overrideSprite = whatSprite;
        Image_XYC_commonNews_perfab_XYC.transform.Find("Image_who").GetComponent<RectTransform>().localScale = new Vector2(0.5f, 0.5f);
        RectTransform the_RT = Image_XYC_commonNews_perfab_XYC.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 0);
        Image_XYC_commonNews_perfab_XYC.transform.Find("txt_title").GetComponent<Text>().text = sayWhat;
        Image_XYC_commonNews_perfab_XYC.GetComponent<Image>().color = color_XYC;
    }
    //消息小标加下落
    public static void show_littleNews(string whatNews)
    {
        // Pooled toast moved to the last child of canvas_main so it draws over the other UI. It
        // starts at 0.8 scale and grows to 1 over 1 s.
        Image a_news = SimplePool.Spawn(Image_noImgLittleNews_perfab.gameObject).GetComponent<Image>();
        a_news.transform.SetParent(canvas_main.transform);
        a_news.transform.SetAsLastSibling();
        a_news.transform.Find("txt_title").GetComponent<Text>().text = whatNews;
        // A pooled toast may still carry the white variant's colours, so the prefab's come back.
        a_news.transform.Find("txt_title").GetComponent<Text>().color = Image_noImgLittleNews_perfab.transform.Find("txt_title").GetComponent<Text>().color;
        a_news.color = Image_noImgLittleNews_perfab.color;
        RectTransform the_RT = a_news.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(0.8f, 0.8f);
        the_RT.anchoredPosition = new Vector2(0, 115);
        the_RT.DOScale(new Vector3(1, 1, 1), 1);
        // Lifetime grows with text length: 1.5 s plus 0.1 s per character, so 20 characters stay
        // 3.5 s before going back to the pool.
        float howLong = 1.5f + whatNews.Length * 0.1f;
        DOTween.Sequence().AppendInterval(howLong).AppendCallback(() => { SimplePool.Despawn(a_news.gameObject); });
    }
    //写一个小公告，白色文字
    public static void show_littleNews_XYC(string whatNews)
    {
        // Shares the plain toast prefab with show_littleNews, which is why that method restores
        // colours. This one is white text on color_XYC, lasts 2.5 s plus 0.1 s per character, and
        // is not moved to the last sibling.
        Image a_news = SimplePool.Spawn(Image_noImgLittleNews_perfab.gameObject).GetComponent<Image>();
        a_news.transform.SetParent(canvas_main.transform);
        a_news.transform.Find("txt_title").GetComponent<Text>().text = whatNews;
        a_news.transform.Find("txt_title").GetComponent<Text>().color = Color.white;
        RectTransform the_RT = a_news.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(0.8f, 0.8f);
        the_RT.anchoredPosition = new Vector2(0, 115);
        the_RT.DOScale(new Vector3(1, 1, 1), 1);
        float howLong = 2.5f + whatNews.Length * 0.1f;
        DOTween.Sequence().AppendInterval(howLong).AppendCallback(() => { SimplePool.Despawn(a_news.gameObject); });
        //颜色单独设置下
        a_news.GetComponent<Image>().color = color_XYC;
    }
    //消息小标加下落 有图
    public static void show_haveImglittleNews(string sayWhat, Sprite whatSprite)
    {
        // A separate pooled prefab shown at full scale with no grow tween. The sprite is
        // reassigned on every spawn, so no stale icon carries over.
        Image a_news = SimplePool.Spawn(Image_haveImgLittleNews_perfab.gameObject).GetComponent<Image>();
        a_news.transform.SetParent(canvas_main.transform);
        //图片
        a_news.transform.Find("Image_who").GetComponent<Image>().overrideSprite = whatSprite;
        RectTransform the_RT = a_news.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 0);
        a_news.transform.Find("txt_title").GetComponent<Text>().text = sayWhat;
        float howLong = 1.5f + sayWhat.Length * 0.1f;
        DOTween.Sequence().AppendInterval(howLong).AppendCallback(() => { SimplePool.Despawn(a_news.gameObject); });
    }
    
    //点击ReStartGame,同时读档归零
    public void click_ReStartGame()
    {
        // Only opens the confirmation panel at y 82; this method touches no saved data.
        Image a_ReStartGame = UnityEngine.Object.Instantiate<Image>(img_ReStartGame_perfab);
        a_ReStartGame.transform.SetParent(canvas_main.transform);
        RectTransform the_RT = a_ReStartGame.GetComponent<RectTransform>();
        the_RT.localScale = new Vector2(1, 1);
        the_RT.anchoredPosition = new Vector2(0, 82);
    }



}
