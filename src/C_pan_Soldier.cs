/*
 * Drives the soldier list panel and its detail view: it adds a tile per soldier, shows stats and
 * unlocked skills on each tile, and opens a detail view for the tile that was clicked. From that
 * view the player can buy attack or attack-interval upgrades. Tiles in C_Date.Soldier_imgs line up
 * by index with the soldiers in C_Date.Soldiers, and every method finds a soldier by that shared
 * index. Inspector references are copied into static fields in Start, so the static entry points
 * work only after Start has run. theSelectSoldierNum holds the open soldier, or -1 when the detail
 * view is closed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class C_pan_Soldier : MonoBehaviour {

    /// <summary>
    /// 用来容纳士兵图片的父物体
    /// </summary>
    public GameObject Content_showSoldier_public;
    private static GameObject Content_showSoldier;

    /// <summary>
    /// 用来显示士兵信息
    /// </summary>
    public GameObject Content_showSoldierInfo_public;
    private static GameObject Content_showSoldierInfo;

    /// <summary>
    /// 士兵图片的预制
    /// </summary>
    public Image img_aSoldier_perfab_public;
    private static Image img_aSoldier_perfab;

    /// <summary>
    /// 士兵的信息
    /// </summary>
    public GameObject ScrollView_soldierInfo_public;
    private static GameObject ScrollView_soldierInfo;


    /// <summary>
    /// Must hold at least 11 entries, because firstSet copies exactly 11 into the static array.
    /// </summary>
    public Text[] info_txts_public = new Text[11];
    private static Text[] info_txts = new Text[11];

    public Image[] info_imgs_public = new Image[2];
    private static Image[] info_imgs = new Image[2];

    /// <summary>
    /// Index into C_Date.Soldiers of the soldier whose detail view is open; -1 means none is
    /// selected, and Update and both upgrade buttons do nothing then.
    /// </summary>
    private static int theSelectSoldierNum = -1;


    private void Start() {
        firstSet ();
    }


    /// <summary>
    /// Copies each inspector field into its static twin so that static callers such as addSoldier
    /// and click_soldier can reach the UI objects; it clears the selection as well.
    /// </summary>
    private void firstSet() {

        //获得物体参考
        Content_showSoldier = Content_showSoldier_public;
        Content_showSoldierInfo = Content_showSoldierInfo_public;
        img_aSoldier_perfab = img_aSoldier_perfab_public;
        ScrollView_soldierInfo = ScrollView_soldierInfo_public;
        for (int i = 0; i < 11; i++) {
            info_txts[i] = info_txts_public[i];
        }
        for (int i = 0; i < 2; i++) {
            info_imgs[i] = info_imgs_public[i];
        }

        theSelectSoldierNum = -1;


    }




    /// <summary>
    /// While a soldier is selected, rebuilds the detail texts every frame, so the red or black cost
    /// colours follow gold and resource changes made elsewhere. It also keeps the list scrolled to
    /// that soldier's row.
    /// </summary>
    private void Update() {
        if (theSelectSoldierNum != -1) {
            show_SoldierInfo (theSelectSoldierNum);
            // Rows are 160 units apart, so the offset moves 160 per index; index 2 gives y = 280 +
            // 320 = 600.
            Content_showSoldier.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-320f, 280 + theSelectSoldierNum * 160);
        }
    }

    /// <summary>
    /// 添加一个士兵物体
    /// </summary>
    public static void addSoldier(BaseSoldierClass who) {

        //创建图片物体对象
        Image img = Instantiate(img_aSoldier_perfab);

        //将图片渲染、名字设定
        img.transform.Find("img_pic").GetComponent<Image>().overrideSprite = SoldierSprite.whatSoldierSpriteUWant(who.Name);
        img.transform.Find("txt_name").GetComponent<Text>().text = who.Name;

        //将新的士兵图片物体的位置设置为容器内
        img.transform.SetParent(Content_showSoldier.transform);
        // SetParent keeps the world scale by default, so the local scale is put back to 1 to fit
        // the canvas.
        img.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);

        //添加图片物体到数据管理
        C_Date.Soldier_imgs.Add(img);

        //让他攻击
        C_Server.toAttack(C_Date.Soldiers.Count - 1);

        //显示士兵信息
        showSoldierDate(C_Date.Soldiers.Count - 1);

        //更改容器（Content_showSoldier）的高度
        Content_showSoldier.GetComponent<RectTransform>().sizeDelta = new Vector2(640f, 560 + (C_Date.Soldiers.Count - 1) * 160);


        //技能
        C_SpellSkill.toCheckSkill_start(C_Date.Soldiers.Count - 1);


    }


    /// <summary>
    /// Refreshes the level, attack, interval and skill labels on one tile. Every upgrade path calls
    /// this after changing the soldier.
    /// </summary>
    public static void showSoldierDate(int wherex) {

        //获得这个士兵的图片物体
        Image img = C_Date.Soldier_imgs[wherex];

        //修改等级、攻击力、攻击CD（攻击间隔）
        img.transform.Find("txt_lv_num").GetComponent<Text>().text = C_Date.Soldiers[wherex].LV.ToString();
        // N0 adds thousands separators with no decimals.
        img.transform.Find("txt_atk_num").GetComponent<Text>().text = string.Format("{0:N0}", C_Date.Soldiers[wherex].ATK);
        // G15 prints up to 15 significant digits, so an interval such as 0.9801 shows without
        // trailing binary noise.
        img.transform.Find("txt_attcd_num").GetComponent<Text>().text = C_Date.Soldiers[wherex].AttCD.ToString("G15") + " 秒";


        BaseSoldierClass who = C_Date.Soldiers[wherex];
        string strSkills = string.Empty;
        // Only skills that exist and whose unlock level has been reached are listed, each in
        // brackets, in slot order 0 to 3.
        if (who.Skills[0] != null && who.LV >= who.Skills[0].UnlockLV) {
            strSkills = strSkills + "[" + who.Skills[0].SkillName + "]";
        }
        if (who.Skills[1] != null && who.LV >= who.Skills[1].UnlockLV) {
            strSkills = strSkills + "[" + who.Skills[1].SkillName + "]";
        }
        if (who.Skills[2] != null && who.LV >= who.Skills[2].UnlockLV) {
            strSkills = strSkills + "[" + who.Skills[2].SkillName + "]";
        }
        if (who.Skills[3] != null && who.LV >= who.Skills[3].UnlockLV) {
            strSkills = strSkills + "[" + who.Skills[3].SkillName + "]";
        }
        img.transform.Find("txt_skills").GetComponent<Text>().text = strSkills;


    }



    /// <summary>
    /// 点击士兵
    /// </summary>
    public static void click_soldier(GameObject xGB) {

        // Works as a toggle: when nothing is selected, the clicked tile opens; when something is
        // selected, any click closes the view, even on a different tile.
        if (theSelectSoldierNum == -1) {
            theSelectSoldierNum = getTheSoldierNum (xGB);
            show_SoldierInfo (theSelectSoldierNum);
            ScrollView_soldierInfo.gameObject.SetActive (true);
            Content_showSoldier.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-320f, 280 + theSelectSoldierNum * 160);
        } else {
            ScrollView_soldierInfo.gameObject.SetActive (false);
            theSelectSoldierNum = -1;
        }

    }

    /// <summary>
    /// Closes the detail view and clears the selection, the same as the top-button path below.
    /// </summary>
    public void click_ScrollView_soldierInfo() {
        ScrollView_soldierInfo.gameObject.SetActive (false);
        theSelectSoldierNum = -1;
    }
   
    public static void click_TopBtn_HaveToDo_soldier() {
        ScrollView_soldierInfo.gameObject.SetActive (false);
        theSelectSoldierNum = -1;
    }
  

    /// <summary>
    /// Fills the detail view for soldier x. Gold costs turn red when C_Date.Gold cannot cover them.
    /// The resource rows appear only for resource types 0 to 5.
    /// </summary>
    private static void show_SoldierInfo(int x) {

        BaseSoldierClass who = C_Date.Soldiers[x];
        info_txts[0].text = who.Description;

        info_txts[1].text = "升级攻击力 等级" + who.AddATK_LV;
        info_txts[2].text = "攻击力 +" + who.AddHowATK;
        info_txts[3].text = string.Format("{0:0,0}", who.costGold_AddATK);
        if (C_Date.Gold < who.costGold_AddATK) {
            info_txts[3].GetComponent<Text>().color = Color.red;
        } else {
            info_txts[3].GetComponent<Text>().color = Color.black;
        }


        info_txts[5].text = "升级攻击速度 等级" + who.costAttCD_LV;
        // Previews the next interval cut the same way upAttCD computes it: 1% of AttCD, truncated
        // to 4 decimals. For AttCD 1.5 this shows "0.015".
        info_txts[6].text = "攻击间隔 -" + theFourLittleNum(who.AttCD * 0.01).ToString("G15") + " 秒";
        info_txts[7].text = string.Format("{0:0,0}", who.costGold_costAttCD);
        if (C_Date.Gold < who.costGold_costAttCD) {
            info_txts[7].GetComponent<Text>().color = Color.red;
        } else {
            info_txts[7].GetComponent<Text>().color = Color.black;
        }


        // Types 6 and above have no resource cost row: the icons are hidden and texts 4 and 8 keep
        // whatever they held before.
        if (who.ziYuan >= 6) {
            info_imgs[0].gameObject.SetActive (false);
            info_imgs[1].gameObject.SetActive (false);
        } else {
            info_imgs[0].GetComponent<Image>().overrideSprite = ZiYuanSprite.ZiYuanSprites[who.ziYuan];
            info_imgs[1].GetComponent<Image>().overrideSprite = ZiYuanSprite.ZiYuanSprites[who.ziYuan];

            info_txts[4].text = string.Format("{0:0,0}", who.costZiYuan_AddATK);

            info_txts[8].text = string.Format("{0:0,0}", who.costZiYuan_costAttCD);


            info_imgs[0].gameObject.SetActive (true);
            info_imgs[1].gameObject.SetActive (true);
            if (C_Date.ZiYuans[who.ziYuan] < who.costZiYuan_AddATK) {
                info_txts[4].GetComponent<Text>().color = Color.red;
            } else {
                info_txts[4].GetComponent<Text>().color = Color.black;
            }
            if (C_Date.ZiYuans[who.ziYuan] < who.costZiYuan_costAttCD) {
                info_txts[8].GetComponent<Text>().color = Color.red;
            } else {
                info_txts[8].GetComponent<Text>().color = Color.black;
            }
        }




        // Lists every skill, locked or not. A locked one gets a rich-text "unlock at level N" tag,
        // and entries after the first are separated by a blank line.
        string txt_skillDescription = string.Empty;
        if (who.Skills[0] != null) {
            txt_skillDescription = "[" + who.Skills[0].SkillName + "]";
            if (who.LV < who.Skills[0].UnlockLV) {
                txt_skillDescription = txt_skillDescription + "(<color=#A0522D>等级" + who.Skills[0].UnlockLV + "解锁</color>)";
            }
            txt_skillDescription = txt_skillDescription + "\n" + who.Skills[0].SkillDescription;

        }

        if (who.Skills[1] != null) {
            txt_skillDescription = txt_skillDescription + "\n" + "\n";
            txt_skillDescription = txt_skillDescription + "[" + who.Skills[1].SkillName + "]";
            if (who.LV < who.Skills[1].UnlockLV) {
                txt_skillDescription = txt_skillDescription + "(<color=#A0522D>等级" + who.Skills[1].UnlockLV + "解锁</color>)";
            }
            txt_skillDescription = txt_skillDescription + "\n" + who.Skills[1].SkillDescription;

        }
        if (who.Skills[2] != null) {
            txt_skillDescription = txt_skillDescription + "\n" + "\n";
            txt_skillDescription = txt_skillDescription + "[" + who.Skills[2].SkillName + "]";
            if (who.LV < who.Skills[2].UnlockLV) {
                txt_skillDescription = txt_skillDescription + "(<color=#A0522D>等级" + who.Skills[2].UnlockLV + "解锁</color>)";
            }
            txt_skillDescription = txt_skillDescription + "\n" + who.Skills[2].SkillDescription;

        }
        if (who.Skills[3] != null) {
            txt_skillDescription = txt_skillDescription + "\n" + "\n";
            txt_skillDescription = txt_skillDescription + "[" + who.Skills[3].SkillName + "]";
            if (who.LV < who.Skills[3].UnlockLV) {
                txt_skillDescription = txt_skillDescription + "(<color=#A0522D>等级" + who.Skills[3].UnlockLV + "解锁</color>)";
            }
            txt_skillDescription = txt_skillDescription + "\n" + who.Skills[3].SkillDescription;
        }


        info_txts[9].text = txt_skillDescription;


    }







    /// <summary>
    /// Finds the soldier by matching the tile's name label against soldier names, so when names
    /// repeat the first match wins. When nothing matches it logs an error and falls back to index
    /// 0.
    /// </summary>
    private static int getTheSoldierNum(GameObject xGB) {

        string txt_name = xGB.transform.Find("txt_name").GetComponent<Text>().text;
        int soldierNum = -1;
        for (int i = 0; i < C_Date.Soldiers.Count; i++) {
            if (txt_name == C_Date.Soldiers[i].Name) {
                soldierNum = i;
                break;
            }
        }

        if (soldierNum == -1) {
            Debug.LogError ("!!!");
            soldierNum = 0;
        }



        return soldierNum;
    }

    /// <summary>
    /// 士兵升级，并执行相应的等级奖励
    /// </summary>
    private static void LvUP(int x) {

        BaseSoldierClass who = C_Date.Soldiers[x];



        who.LV++;

        //技能检测
        C_SpellSkill.toCheckSkill_LvUp (x);

        //通用特殊技能检测
        C_SpellSkill.toCheckSkill_LvUp_common (x);


        // At level 50, ATK and the per-upgrade attack gain are both doubled.
        if (who.LV == 50) {
            who.ATK += who.ATK;
            who.AddHowATK += who.AddHowATK;
        }

        // At level 75, AttCD is cut by 20%, truncated to 4 decimals and floored at 0.02; 1.0
        // becomes 0.8.
        if (who.LV == 75) {
            who.AttCD -= theFourLittleNum (who.AttCD * 0.20);
            if (who.AttCD < 0.02) {
                who.AttCD = 0.02;
            }
        }

        // Level 100 applies both bonuses again: double attack and gain, and another 20% interval
        // cut.
        if (who.LV == 100) {
            who.ATK += who.ATK;
            who.AddHowATK += who.AddHowATK;

            who.AttCD -= theFourLittleNum (who.AttCD * 0.20);
            if (who.AttCD < 0.02) {
                who.AttCD = 0.02;
            }
        }

    }

    #region 升级


    /// <summary>
    /// 点击按钮升级士兵攻击力
    /// </summary>
    public void click_upATK() {

        // Gold and resource are both checked before anything is charged. Charging happens before
        // upATK because upATK raises the costs for the next upgrade.
        if (theSelectSoldierNum != -1) {
            BaseSoldierClass who = C_Date.Soldiers[theSelectSoldierNum];
            if (who.ATK < 9000000000000000000) {
                if (C_Date.Gold >= who.costGold_AddATK && C_Date.ZiYuans[who.ziYuan] >= who.costZiYuan_AddATK) {

                    C_Client.cost_Gold (who.costGold_AddATK);
                    // Only resource types below 6 are deducted; for higher types just gold is
                    // charged.
                    if (who.ziYuan < 6) {
                        C_pan_ZiYuan.changeZiYuan (who.ziYuan, -1 * who.costZiYuan_AddATK);
                    }

                    upATK (theSelectSoldierNum);

                    show_SoldierInfo (theSelectSoldierNum);
                } else {
                    // Builds a message naming each currency that falls short, for example gold
                    // followed by the resource name, then the "not enough" suffix.
                    string txt = string.Empty;
                    if (C_Date.Gold < who.costGold_AddATK) {
                        txt = txt + "金币 ";
                    }
                    if (C_Date.ZiYuans[who.ziYuan] < who.costZiYuan_AddATK) {
                        txt = txt + returnTheZiYuanName (who.ziYuan);
                    }
                    txt = txt + "不足。";

                    C_Client.show_littleNews (txt);
                }
            } else {
                C_Client.show_littleNews ("攻击力已达极限，不能再升级！");
            }
        }


    }

    /// <summary>
    /// Upgrades attack without charging anything and without refreshing the detail view; only the
    /// tile is updated.
    /// </summary>
    public static void to_upATK(int x) {

        upATK (x);

    }




    private static void upATK(int x) {
        BaseSoldierClass who = C_Date.Soldiers[x];

        // The sum must stay below the cap and above 0. The > 0 test catches a long addition that
        // wrapped around to a negative value, and in either failing case ATK is set to the cap.
        if (who.ATK + who.AddHowATK < 9000000000000000000 && who.ATK + who.AddHowATK > 0) {
            who.ATK = who.ATK + who.AddHowATK;
        } else {
            who.ATK = 9000000000000000000;
        }


        who.AddATK_LV += 1;
        UpLvAddCost (x);
        if (who.ziYuan < 6) {
            // Raises each resource cost by 10%, with the increase truncated to a whole number, so
            // a cost of 5 stays 5 (5 * 0.10 truncates to 0).
            who.costZiYuan_AddATK = who.costZiYuan_AddATK + (long)(who.costZiYuan_AddATK * 0.10);
            who.costZiYuan_costAttCD = who.costZiYuan_costAttCD + (long)(who.costZiYuan_costAttCD * 0.10);
        }

        C_SpellSkill.toCheckSkill_ATKLvUp (x);
        C_SpellSkill.toCheckSkill_ATKLvUp_common (x);


        // LvUP runs before the gain growth below, so at level 50 the gain is doubled first and can
        // then grow by 50%.
        LvUP (x);

        // Every 5th attack upgrade raises the gain by 50%, truncated: 10 becomes 15. For a gain of
        // 1 the 50% truncates to 0, so the check after it adds 1 and the gain becomes 2.
        if (who.AddATK_LV % 5 == 0) {
            who.AddHowATK = who.AddHowATK + (long)(who.AddHowATK * 0.50);
            if ((long)(who.AddHowATK * 0.50) <= 0) {
                who.AddHowATK += 1;
            }
        }


        showSoldierDate (x);

    }



    #region 升级Attack CD
    /// <summary>
    /// 点击升级攻击间隔
    /// </summary>
    public void click_Up_costAttCD() {

        // Upgrades are refused once AttCD has reached the 0.02 floor.
        if (theSelectSoldierNum != -1) {
            BaseSoldierClass who = C_Date.Soldiers[theSelectSoldierNum];
            if (who.AttCD > 0.02) {
                if (C_Date.Gold >= who.costGold_costAttCD && C_Date.ZiYuans[who.ziYuan] >= who.costZiYuan_costAttCD) {

                    C_Client.cost_Gold (who.costGold_costAttCD);
                    if (who.ziYuan < 6) {
                        C_pan_ZiYuan.changeZiYuan (who.ziYuan, -1 * who.costZiYuan_costAttCD);
                    }

                    upAttCD (theSelectSoldierNum);

                    show_SoldierInfo (theSelectSoldierNum);
                } else {
                    string txt = string.Empty;
                    if (C_Date.Gold < who.costGold_costAttCD) {
                        txt = txt + "金币 ";
                    }
                    if (C_Date.ZiYuans[who.ziYuan] < who.costZiYuan_costAttCD) {
                        txt = txt + returnTheZiYuanName (who.ziYuan);
                    }
                    txt = txt + "不足。";

                    C_Client.show_littleNews (txt);
                }
            } else {
                C_Client.show_littleNews ("攻击速度已达极限，不能再升级！");
            }
        }



    }

    /// <summary>
    /// Upgrades the interval without charging anything and without refreshing the detail view.
    /// </summary>
    public static void to_upAttCD(int x) {

        upAttCD (x);

    }




    private static void upAttCD(int x) {
        BaseSoldierClass who = C_Date.Soldiers[x];


        // Each step cuts 1% of the current interval, truncated to 4 decimals: 1.5 - 0.015 = 1.485.
        // The result is never below 0.02.
        who.AttCD = who.AttCD - theFourLittleNum (who.AttCD * 0.01);
        if (who.AttCD < 0.02) {
            who.AttCD = 0.02;
        }

        // Both upgrade kinds raise both gold costs and both resource costs, so buying either one
        // makes the other more expensive too.
        who.costAttCD_LV += 1;
        UpLvAddCost (x);
        if (who.ziYuan < 6) {
            who.costZiYuan_AddATK = who.costZiYuan_AddATK + (long)(who.costZiYuan_AddATK * 0.10);
            who.costZiYuan_costAttCD = who.costZiYuan_costAttCD + (long)(who.costZiYuan_costAttCD * 0.10);
        }


        C_SpellSkill.toCheckSkill_AttCDLvUp (x);
        C_SpellSkill.toCheckSkill_AttCDLvUp_common (x);

        LvUP (x);

        showSoldierDate (x);

    }
    #endregion



    /// <summary>
    /// 保留4位小数
    /// </summary>
    private static double theFourLittleNum(double anum) {
        // Truncates toward zero rather than rounding: 0.123456789 gives (int)1234.56789 = 1234,
        // times 0.0001 = 0.1234.
        return ((int)(anum * 10000d)) * 0.0001;
    }

    /// <summary>
    /// 士兵升级 费用的更改方式
    /// </summary>
    private static void UpLvAddCost(int x) {
        BaseSoldierClass who = C_Date.Soldiers[x];

        if (who.costGold_AddATK + (long)(who.costGold_AddATK * 0.15) < 9000000000000000000 && who.costGold_AddATK + (long)(who.costGold_AddATK * 0.15) >= 0) {
            who.costGold_AddATK = who.costGold_AddATK + (long)(who.costGold_AddATK * 0.15);
        } else {
            who.costGold_AddATK = 9000000000000000000;
        }
        if (who.costGold_costAttCD + (long)(who.costGold_costAttCD * 0.15) < 9000000000000000000 && who.costGold_costAttCD + (long)(who.costGold_costAttCD * 0.15) >= 0) {
            who.costGold_costAttCD = who.costGold_costAttCD + (long)(who.costGold_costAttCD * 0.15);
        } else {
            who.costGold_costAttCD = 9000000000000000000;
        }
    }




    /// <summary>
    /// Maps a resource index to its display name through the ZiYuanTypes values; an index with no
    /// matching case gives an empty string.
    /// </summary>
    private static string returnTheZiYuanName(int x) {
        string txt = string.Empty;
        switch (x) {
            case (int)ZiYuanTypes.bread:
                txt = "面包";
                break;
            case (int)ZiYuanTypes.iron:
                txt = "钢铁";
                break;
            case (int)ZiYuanTypes.ice:
                txt = "冰霜";
                break;
            case (int)ZiYuanTypes.fire:
                txt = "烈焰";
                break;
            case (int)ZiYuanTypes.magic:
                txt = "魔能";
                break;
            case (int)ZiYuanTypes.holy:
                txt = "神圣";
                break;
            default:
                break;
        }
        return txt;
    }

    #endregion


    /// <summary>
    /// 公共给士兵攻击力
    /// </summary>
    public static void public_addATK(int who, long addHow) {
        BaseSoldierClass he = C_Date.Soldiers[who];

        if (he.ATK + addHow < 9000000000000000000 && he.ATK + addHow > 0) {
            he.ATK += addHow;
        } else {
            he.ATK = 9000000000000000000;
        }

        showSoldierDate (who);
    }








}
