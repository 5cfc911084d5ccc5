/*
 * Builds a scrollable grid with one button per entry in C_Date.guYongs, shows the selected entry's
 * stats and costs, and lets the player pay gold and a resource to add that entry to
 * C_Date.Soldiers. Start copies the inspector references into static fields so that static entry
 * points such as click_GuYong can reach the UI. It then builds the buttons on a short timer, and
 * later starts a one-second polling loop for the red-dot indicators. theSelect holds the selected
 * index, or -1 for none. Update, the click handlers and the paying step all read it.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Each public field with a _public suffix is only a source for its static twin, which firstSet
/// fills in Start.
/// </summary>
public class C_pan_GuYong : MonoBehaviour
{


    public GameObject Content_guYongMain_public;
    static GameObject Content_guYongMain;
    public Button btn_aGuYong_perfab_public;
    static Button btn_aGuYong_perfab;
    public Text[] txt_soldierInfo_public;
    /// <summary>
    /// The static arrays have fixed sizes (4 and 3), so the inspector arrays need at least that
    /// many elements or firstSet throws.
    /// </summary>
    static Text[] txt_soldierInfo = new Text[4];
    public Image img_guYongNeed_public;
    static Image img_guYongNeed;
    public Text[] txt_guYongNeed_public;
    static Text[] txt_guYongNeed = new Text[3];
    public Image img_guYongNeed_ziYuan_public;
    static Image img_guYongNeed_ziYuan;
    public Text txt_haveGuYong_public;
    static Text txt_haveGuYong;
    public Button btn_JinHua_public;
    static Button btn_JinHua;
    public Text txt_whatZiYuanNeed_public;
    static Text txt_whatZiYuanNeed;
    public Image img_guYongWaiKuang_public;
    static Image img_guYongWaiKuang;
    public Image img_BtnGuYong_hongDian;
    static Color color_beGuYong = Color.white;

    static int theSelect;
    static int theWhere;

    bool needShowTopHongDian;
    /// <summary>
    /// This holds one red-dot Image per button, in the same order as C_Date.guYongs, for indexes 0
    /// to 36.
    /// </summary>
    Image[] imgs_hongDian_atSoldier = new Image[37];
    bool allSoldierIsBeGuYong;

    /// <summary>
    /// firstSet has to run first, because goSet and goShow work through the static references it
    /// fills.
    /// </summary>
    void Start()
    {
        firstSet();
        goSet();
        goShow();
    }

    void firstSet()
    {
        // This clears any selection left in the static field by an earlier instance.
        theSelect = -1;
        Content_guYongMain = Content_guYongMain_public;
        btn_aGuYong_perfab = btn_aGuYong_perfab_public;
        for (int i = 0; i < 4; i++)
        {
            txt_soldierInfo[i] = txt_soldierInfo_public[i];
        }
        img_guYongNeed = img_guYongNeed_public;
        for (int i = 0; i < 3; i++)
        {
            txt_guYongNeed[i] = txt_guYongNeed_public[i];
        }
        img_guYongNeed_ziYuan = img_guYongNeed_ziYuan_public;
        img_guYongWaiKuang = img_guYongWaiKuang_public;
        txt_haveGuYong = txt_haveGuYong_public;
        txt_whatZiYuanNeed = txt_whatZiYuanNeed_public;
        btn_JinHua = btn_JinHua_public;
    }

    /// <summary>
    /// While an entry is selected, showNeed runs every frame, so the cost colours follow changes to
    /// gold and resources. The view is also pinned on the selected row.
    /// </summary>
    void Update()
    {
        if (theSelect != -1)
        {
            showNeed(C_Date.guYongs[theSelect]);
            // Buttons 29 to 31 are hidden, so later indexes sit three slots earlier in the grid.
            // For example, index 32 gives theWhere 29, which is row 7 (29 / 4), so y = 217 + 7 *
            // 180 = 1477.
            if (theSelect >= 29)
            {
                theWhere = theSelect - 3;
            }
            else
            {
                theWhere = theSelect;
            }
            Content_guYongMain.GetComponent<RectTransform>().anchoredPosition = new Vector2(-310f, 217f + (theWhere / 4) * 180f);
        }
    }

    void goSet()
    {
        // The buttons are built on a short timer rather than straight away in Start.
        Timer.Wait(0.001f, () =>
        {
            for (int i = 0; i < C_Date.guYongs.Count; i++)
            {//搞出图片
                addGuYongImg(i);
            }
            // Only after all buttons exist does this hide indexes 29 to 31 and 33 to 36. That
            // leaves 32 as the only visible one above 28.
            for (int i = 29; i < 32; i++)
            {
                C_Date.guYong_btns[i].gameObject.SetActive(false);
            }
            C_Date.guYong_btns[33].gameObject.SetActive(false);
            C_Date.guYong_btns[34].gameObject.SetActive(false);
            C_Date.guYong_btns[35].gameObject.SetActive(false);
            C_Date.guYong_btns[36].gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// The red-dot polling starts two seconds after Start.
    /// </summary>
    void goShow()
    {
        Timer.Wait(2f, () =>
        {
            timeToTime_check_showHongDian();
        });
    }

    /// <summary>
    /// Each call appends one button to C_Date.guYong_btns and grows the content height to fit four
    /// buttons per row. For example, where = 36 is row 9, so the height is 430 + 9 * 180 = 2050.
    /// </summary>
    void addGuYongImg(int where)
    {
        Button aBtn = Instantiate(btn_aGuYong_perfab);
        aBtn.transform.Find("img_pic").GetComponent<Image>().overrideSprite = SoldierSprite.whatSoldierSpriteUWant(C_Date.guYongs[where].Name);//设置雇佣兵头像
        aBtn.transform.Find("txt_name").GetComponent<Text>().text = C_Date.guYongs[where].Name;//设置雇佣兵名字
        aBtn.transform.SetParent(Content_guYongMain.transform);
        aBtn.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);//设置大小
        C_Date.guYong_btns.Add(aBtn);
        Content_guYongMain.GetComponent<RectTransform>().sizeDelta = new Vector2(620f, 430f + (where / 4) * 180);
        imgs_hongDian_atSoldier[where] = aBtn.transform.Find("img_hongDian").GetComponent<Image>();
    }

    /// <summary>
    /// Clicking the entry that is already selected deselects it. Any other click selects that
    /// entry, moves the highlight frame onto its button and shares the index with C_JinHua.
    /// </summary>
    public static void click_GuYong(GameObject xGB)
    {
        if (getTheSoldierNum(xGB) != theSelect)
        {
            theSelect = getTheSoldierNum(xGB);
            C_JinHua.theSelectSoldier = theSelect;

            showNeed(C_Date.guYongs[theSelect]);
            if (theSelect >= 29)
            {
                theWhere = theSelect - 3;
            }
            else
            {
                theWhere = theSelect;
            }
            Content_guYongMain.GetComponent<RectTransform>().anchoredPosition = new Vector2(-310f, 217f + (theWhere / 4) * 180);
            // The frame is reparented, then its position is reset to zero, so it sits centred on
            // the chosen button.
            img_guYongWaiKuang.transform.SetParent(C_Date.guYong_btns[theSelect].transform);
            img_guYongWaiKuang.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
            img_guYongWaiKuang.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
            img_guYongWaiKuang.gameObject.SetActive(true);
            //雇佣按钮变化
            if (!C_Date.guYongs[theSelect].isBeGuYong)
            {
                txt_haveGuYong.text = "雇佣";
                btn_JinHua.gameObject.SetActive(false);
            }
            else
            {
                txt_haveGuYong.text = "已\n雇佣";
                btn_JinHua.gameObject.SetActive(true);
            }
        }
        else
        {
            theSelect = -1;
            C_JinHua.theSelectSoldier = -1;
            img_guYongNeed.gameObject.SetActive(false);
            img_guYongWaiKuang.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Skills[0] is read without a null check. Slots 1 to 3 are appended only when they are
    /// non-null.
    /// </summary>
    static void showNeed(BaseSoldierClass who)
    {
        txt_soldierInfo[0].text = who.Description;
        txt_soldierInfo[1].text = "攻击力：" + who.ATK;
        txt_soldierInfo[2].text = "攻击间隔：" + who.AttCD.ToString("G15");
        txt_soldierInfo[3].text = "技能：[" + who.Skills[0].SkillName + "]";
        if (who.Skills[1] != null)
        {
            txt_soldierInfo[3].text += "[" + who.Skills[1].SkillName + "]";
        }
        if (who.Skills[2] != null)
        {
            txt_soldierInfo[3].text += "[" + who.Skills[2].SkillName + "]";
        }
        if (who.Skills[3] != null)
        {
            txt_soldierInfo[3].text += "[" + who.Skills[3].SkillName + "]";
        }




        txt_guYongNeed[0].text = who.Name + " 雇佣花费：";
        // The format "{0:0,0}" adds group separators, so 12500 displays as "12,500".
        txt_guYongNeed[1].text = string.Format("{0:0,0}", who.costGold_GuYong);
        if ((long)C_Date.Gold < who.costGold_GuYong)
        {
            txt_guYongNeed[1].GetComponent<Text>().color = Color.red;
        }
        else
        {
            txt_guYongNeed[1].GetComponent<Text>().color = Color.black;
        }
        // A ziYuan of 6 or more means there is no resource cost, so the resource icon, name and
        // amount are hidden.
        if (who.ziYuan >= 6)
        {
            img_guYongNeed_ziYuan.gameObject.SetActive(false);
            txt_whatZiYuanNeed.gameObject.SetActive(false);
            txt_guYongNeed[2].gameObject.SetActive(false);
        }
        else
        {
            img_guYongNeed_ziYuan.GetComponent<Image>().overrideSprite = ZiYuanSprite.ZiYuanSprites[who.ziYuan];
            txt_whatZiYuanNeed.text = returnTheZiYuanName(who.ziYuan);
            txt_guYongNeed[2].text = string.Format("{0:0,0}", who.costZiYuan_GuYong);
            img_guYongNeed_ziYuan.gameObject.SetActive(true);
            txt_whatZiYuanNeed.gameObject.SetActive(true);
            txt_guYongNeed[2].gameObject.SetActive(true);
            if ((long)C_Date.ZiYuans[who.ziYuan] < who.costZiYuan_GuYong)
            {
                txt_guYongNeed[2].GetComponent<Text>().color = Color.red;
            }
            else
            {
                txt_guYongNeed[2].GetComponent<Text>().color = Color.black;
            }
        }
        img_guYongNeed.gameObject.SetActive(true);
    }

    /// <summary>
    /// Any value without a matching case returns an empty string.
    /// </summary>
    static string returnTheZiYuanName(int x)
    {
        string name = string.Empty;
        switch (x)
        {
            case (int)ZiYuanTypes.bread:
                name = "面包";
                break;
            case (int)ZiYuanTypes.iron:
                name = "钢铁";
                break;
            case (int)ZiYuanTypes.ice:
                name = "冰霜";
                break;
            case (int)ZiYuanTypes.fire:
                name = "烈焰";
                break;
            case (int)ZiYuanTypes.magic:
                name = "魔能";
                break;
            case (int)ZiYuanTypes.holy:
                name = "神圣";
                break;
            default:
                break;
        }
        return name;
    }

    /// <summary>
    /// The button is matched to its entry by its displayed name text, and the first matching name
    /// wins. When no name matches, it logs an error and falls back to index 0.
    /// </summary>
    static int getTheSoldierNum(GameObject xGB)
    {
        string xName = xGB.transform.Find("txt_name").GetComponent<Text>().text;
        int xWhere = -1;
        for (int i = 0; i < C_Date.guYongs.Count; i++)
        {
            if (xName == C_Date.guYongs[i].Name)
            {
                xWhere = i;
                break;
            }
        }
        if (xWhere == -1)
        {
            Debug.LogError("!!!");
            xWhere = 0;
        }
        return xWhere;
    }

    /// <summary>
    /// This acts only when an entry is selected and not yet owned. Costs are checked against the
    /// current gold and the matching slot in C_Date.ZiYuans before anything is deducted.
    /// </summary>
    public void click_btnGuYong()
    {
        if (theSelect != -1 && !C_Date.guYongs[theSelect].isBeGuYong)
        {
            BaseSoldierClass bSC = C_Date.guYongs[theSelect];
            if ((long)C_Date.Gold >= bSC.costGold_GuYong && (long)C_Date.ZiYuans[bSC.ziYuan] >= bSC.costZiYuan_GuYong)
            {
                //扣钱
                C_Client.cost_Gold(bSC.costGold_GuYong);
                // The resource is deducted only for real resource types, below 6.
                if (bSC.ziYuan < 6)
                {
                    C_pan_ZiYuan.changeZiYuan(bSC.ziYuan, -1L * bSC.costZiYuan_GuYong);
                }

                GuYongASoldier(theSelect);
                // The red dots are refreshed at once rather than waiting for the next poll, and
                // then the detail panel is closed.
                check_showHongDian();
                click_closeGuYongNeed();
            }
            else
            {
                // The message lists every currency that falls short, then ends with the shortage
                // suffix.
                string wenZi = string.Empty;
                if ((long)C_Date.Gold < bSC.costGold_GuYong)
                {
                    wenZi += "金币 ";
                }
                if ((long)C_Date.ZiYuans[bSC.ziYuan] < bSC.costZiYuan_GuYong)
                {
                    wenZi += returnTheZiYuanName(bSC.ziYuan);
                }
                wenZi += "不足。";
                C_Client.show_littleNews(wenZi);
            }
        }
    }

    /// <summary>
    /// This marks the entry as owned through the same path as a purchase, but deducts no cost.
    /// </summary>
    public static void toGuYong(int x)
    {
        GuYongASoldier(x);
    }

    static void GuYongASoldier(int x)
    {
        BaseSoldierClass bsc = C_Date.guYongs[x];
        // The button is tinted with color_beGuYong to show it is owned. The index is stored as an
        // ObscuredInt in C_Date.whichHaveGuYong.
        C_Date.guYong_btns[x].GetComponent<Image>().color = color_beGuYong;
        C_Date.Soldiers.Add(bsc);
        // The soldier panel receives the object that was just appended to C_Date.Soldiers.
        C_pan_Soldier.addSoldier(C_Date.Soldiers[C_Date.Soldiers.Count - 1]);
        bsc.isBeGuYong = true;
        C_Date.whichHaveGuYong.Add((ObscuredInt)x);
    }

    public void click_closeGuYongNeed()
    {
        theSelect = -1;
        img_guYongNeed.gameObject.SetActive(false);
        img_guYongWaiKuang.gameObject.SetActive(false);
    }

    /// <summary>
    /// This static twin of click_closeGuYongNeed lets callers without an instance clear the
    /// selection.
    /// </summary>
    public static void click_TopBtn_HaveToDo_guYong()
    {
        theSelect = -1;
        img_guYongNeed.gameObject.SetActive(false);
        img_guYongWaiKuang.gameObject.SetActive(false);
    }

    /// <summary>
    /// This runs a check every second and schedules itself again until a check finds every tracked
    /// entry owned, and then it stops.
    /// </summary>
    void timeToTime_check_showHongDian()
    {
        Timer.Wait(1f, () =>
        {
            check_showHongDian();
            if (!allSoldierIsBeGuYong)
                timeToTime_check_showHongDian();
        });
    }

    /// <summary>
    /// Only indexes 0 to 28 and 32 are checked, matching the buttons left visible. A dot shows on
    /// an entry only when it is not owned and both gold and its resource cover the cost.
    /// </summary>
    void check_showHongDian()
    {
        needShowTopHongDian = false;
        allSoldierIsBeGuYong = true;
        // Gold is read once here, so every entry in this pass is compared against the same amount.
        long useGold = (long)C_Date.Gold;
        for (int i = 0; i < 29; i++)
        {
            BaseSoldierClass bSC = C_Date.guYongs[i];
            if (!bSC.isBeGuYong)
            {
                allSoldierIsBeGuYong = false;
                if (useGold >= bSC.costGold_GuYong)
                {
                    if ((long)C_Date.ZiYuans[bSC.ziYuan] >= bSC.costZiYuan_GuYong)
                    {
                        needShowTopHongDian = true;
                        imgs_hongDian_atSoldier[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        imgs_hongDian_atSoldier[i].gameObject.SetActive(false);
                    }
                }
                else
                {
                    imgs_hongDian_atSoldier[i].gameObject.SetActive(false);
                }
            }
            else
            {//已雇佣
                imgs_hongDian_atSoldier[i].gameObject.SetActive(false);
            }
        }
        BaseSoldierClass bSC_TTB = C_Date.guYongs[32];//特殊的兵
        if (!bSC_TTB.isBeGuYong)
        {
            allSoldierIsBeGuYong = false;
            if (useGold >= bSC_TTB.costGold_GuYong)
            {
                if ((long)C_Date.ZiYuans[bSC_TTB.ziYuan] >= bSC_TTB.costZiYuan_GuYong)
                {
                    needShowTopHongDian = true;
                    imgs_hongDian_atSoldier[32].gameObject.SetActive(true);
                }
                else
                {
                    imgs_hongDian_atSoldier[32].gameObject.SetActive(false);
                }
            }
            else
            {
                imgs_hongDian_atSoldier[32].gameObject.SetActive(false);
            }
        }
        else
        {//已雇佣
            imgs_hongDian_atSoldier[32].gameObject.SetActive(false);
        }

        // The top button's dot is shown when at least one checked entry is affordable.
        if (needShowTopHongDian)
        {
            img_BtnGuYong_hongDian.gameObject.SetActive(true);
        }
        else
        {
            img_BtnGuYong_hongDian.gameObject.SetActive(false);
        }
    }
}
