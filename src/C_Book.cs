/*
 * Drives the book panel's tip, settings and worship screens. The settings dialog copies four 0/1
 * flags from C_Date into toggles when it opens and writes them back when it closes. Worship is one
 * of seven elements, indexed 0–6, with -1 meaning none. Confirming a pick stores it in
 * C_Date.which_ChongBai and applies Effect_ChongBai. A paid reset calls UnEffect_ChongBai, which
 * reverses the bonuses and bumps ChongBai_round so that pending timer loops stop. The file also
 * uploads two records with PUT requests, and saves artifact data before restarting the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

public class C_Book : MonoBehaviour {

    public Image Image_Setting;
    public Toggle Toggle_diXiaoHao;
    public Toggle Toggle_showDamInSoldier;
    public Toggle Toggle_showDamInBOSS;
    public Toggle Toggle_showSkill;

    public Image Image_ChongBai;
    /// <summary>
    /// One button per worship element, indexed 0–6 to match C_Date.which_ChongBai and the switch
    /// cases below.
    /// </summary>
    public Button[] Button_CBs = new Button[7];
    public Text txt_ChongBai_Title;
    /// <summary>
    /// Holds a pick that is not yet confirmed; -1 means nothing is picked. Only
    /// click_ChongBai_selectOne sets it, and click_ChongBai clears it.
    /// </summary>
    int CBx = -1;//选中的Button_CBs[]
    static Color color_ChongBaiNoSelect = new Color(246f / 255f, 255f / 255f, 233f / 255f);

    public void click_ZhiShi()
    {
        // The int overload of Random.Range excludes its upper bound, so d is 0 to 5, one value for
        // each listed tip.
        int d = Random.Range(0, 6);
        string txt;
        switch (d)
        {
            case 0:
                txt = "士兵升级到一定等级时，\n50级：攻击力翻倍\n75级：攻击间隔减20%\n100级：攻击力再翻倍，攻击间隔再减20%";
                break;
            case 1:
                txt = "把士兵的技能解锁了，才能发挥士兵最大的作用！";
                break;
            case 2:
                txt = "攻击速度的极限是0.02秒。";
                break;
            case 3:
                txt = "建筑等级每50级，该建筑产量+10%\n（冰霜、烈焰为+1%）";
                break;
            case 4:
                txt = "幸运草佣兵购买一次后，以后免费！";
                break;
            case 5:
                txt = "每打掉一个BOSS，都将获得1个进化名额！可以在雇佣界面进化佣兵。";
                break;
            default:
                txt = "额~";
                break;
        }
        C_Client.show_haveImglittleNews(txt, SoldierSprite.whatSoldierSpriteUWant("鹿战士"));
    }

    /// <summary>
    /// --设置--
    /// </summary>
    public void click_Setting()
    {
        showSetting();
        Image_Setting.gameObject.SetActive(true);
    }
    /// <summary>
    /// Closing the dialog is the only point where toggle states are written back to C_Date; there
    /// is no separate apply step.
    /// </summary>
    public void clickClose_Setting()
    {
        change_diXiaoHao();
        change_showDamInSoldier();
        change_showDamInBOSS();
        change_showSkill();
        Image_Setting.gameObject.SetActive(false);
    }
    /// <summary>
    /// Besides the flag, this passes the same 0/1 value to C_Client.change_showGoldTxtOrShowImg so
    /// the gold display switches at once.
    /// </summary>
    void change_diXiaoHao()
    {
        if (Toggle_diXiaoHao.isOn)
        {
            C_Date.diXiaoHao = 1;
            C_Client.change_showGoldTxtOrShowImg(1);
        }
        else
        {
            C_Date.diXiaoHao = 0;
            C_Client.change_showGoldTxtOrShowImg(0);
        }
    }
    void change_showDamInSoldier()
    {
        if (Toggle_showDamInSoldier.isOn)
        {
            C_Date.showDamInSoldier = 1;
        }
        else
        {
            C_Date.showDamInSoldier = 0;
        }
    }
    void change_showDamInBOSS()
    {
        if (Toggle_showDamInBOSS.isOn)
        {
            C_Date.showDamInBOSS = 1;
        }
        else
        {
            C_Date.showDamInBOSS = 0;
        }
    }
    void change_showSkill()
    {
        if (Toggle_showSkill.isOn)
        {
            C_Date.showSkill = 1;
        }
        else
        {
            C_Date.showSkill = 0;
        }
    }
    /// <summary>
    /// Any stored value other than 1 shows its toggle as off.
    /// </summary>
    void showSetting()
    {
        if (C_Date.diXiaoHao == 1)
        {
            Toggle_diXiaoHao.isOn = true;
        }
        else
        {
            Toggle_diXiaoHao.isOn = false;
        }
        if (C_Date.showDamInSoldier == 1)
        {
            Toggle_showDamInSoldier.isOn = true;
        }
        else
        {
            Toggle_showDamInSoldier.isOn = false;
        }
        if (C_Date.showDamInBOSS == 1)
        {
            Toggle_showDamInBOSS.isOn = true;
        }
        else
        {
            Toggle_showDamInBOSS.isOn = false;
        }
        if (C_Date.showSkill == 1)
        {
            Toggle_showSkill.isOn = true;
        }
        else
        {
            Toggle_showSkill.isOn = false;
        }
    }

    /// <summary>
    /// --崇拜--
    /// food
    /// steel
    /// ice
    /// fire
    /// magic
    /// sacred
    /// godless
    /// </summary>
    public void click_ChongBai()
    {
        // Worship stays locked until mercenary slot 20 in C_Date.guYongs has been hired.
        if (!C_Date.guYongs[20].isBeGuYong)
        {
            C_Client.show_littleNews("你需要先拥有天使战士，才能解锁崇拜。");
            return;
        }
        // Clears any earlier unconfirmed pick, so reopening highlights only the confirmed worship.
        CBx = -1;
        showTheChongBai();
        this.Image_ChongBai.gameObject.SetActive(true);
    }
    void showTheChongBai()
    {
        for (int d = 0; d < 7; d++)
        {
            Button_CBs[d].GetComponent<Image>().color = color_ChongBaiNoSelect;
        }
        // The range check skips highlighting when which_ChongBai is -1, meaning no worship is
        // chosen.
        if (C_Date.which_ChongBai >= 0 && C_Date.which_ChongBai <= 6)
        {
            Button_CBs[C_Date.which_ChongBai].GetComponent<Image>().color = Color.yellow;
        }
        
        // Kept as the title when no worship is chosen, because the switch has no case for -1.
        string title = "选择你的崇拜";
        switch (C_Date.which_ChongBai)
        {
            case 0:
                title = "当前崇拜：食道之神";
                break;
            case 1:
                title = "当前崇拜：钢铁巨像";
                break;
            case 2:
                title = "当前崇拜：永恒冰凌";
                break;
            case 3:
                title = "当前崇拜：灼日星心";
                break;
            case 4:
                title = "当前崇拜：魔师天征";
                break;
            case 5:
                title = "当前崇拜：神圣欧拉";
                break;
            case 6:
                title = "当前崇拜：无神之人";
                break;
            default:
                break;
        }
        txt_ChongBai_Title.text = title;
    }
    public void click_ChongBai_selectOne(int x)
    {
        // A pick is accepted only while no worship is active; changing an existing worship needs
        // click_ChongBai_reset first.
        if (C_Date.which_ChongBai == -1)
        {
            CBx = x;
            for (int d = 0; d < 7; d++)
            {
                Button_CBs[d].GetComponent<Image>().color = color_ChongBaiNoSelect;
            }
            // x is used as an index without a range check, so each button must pass a value from 0
            // to 6.
            Button_CBs[x].GetComponent<Image>().color = Color.yellow;
        }
    }
    public void click_ChongBai_ok()
    {
        // With no pick (CBx still -1) this only closes the panel.
        if (CBx >= 0 && CBx <= 6)
        {
            // which_ChongBai must be stored before Effect_ChongBai runs, because both that switch
            // and the timer helpers read it.
            C_Date.which_ChongBai = CBx;
            showTheChongBai();
            Effect_ChongBai();
            switch (CBx)
            {
                case 0:
                    C_Client.show_littleNews("当前崇拜：食道之神。所有面包系佣兵攻击伤害+3%，面包生产间隔-1。所有资源产量+10%");
                    break;
                case 1:
                    C_Client.show_littleNews("当前崇拜：钢铁巨像。所有钢铁系佣兵攻击伤害+3%，钢铁生产间隔-1。每隔60秒，发动一次钢铁神拳");
                    break;
                case 2:
                    C_Client.show_littleNews("当前崇拜：永恒冰凌。所有寒冰系佣兵攻击伤害+3%，寒冰生产间隔-1。每隔120秒，冰霜之屋的等级+1");
                    break;
                case 3:
                    C_Client.show_littleNews("当前崇拜：灼日星心。所有烈焰系佣兵攻击伤害+3%，烈焰生产间隔-1。烈焰系士兵攻击时附加额外火焰伤害");
                    break;
                case 4:
                    C_Client.show_littleNews("当前崇拜：魔师天征。所有魔能系佣兵攻击伤害+3%，魔能生产间隔-1。所有技能伤害+10%");
                    break;
                case 5:
                    C_Client.show_littleNews("当前崇拜：神圣欧拉。所有神圣系佣兵攻击伤害+3%，神圣生产间隔-1。每隔60秒，增加所有佣兵攻击力");
                    break;
                case 6:
                    C_Client.show_littleNews("当前崇拜：无神之人。所有佣兵攻击伤害+4%");
                    break;
                default:
                    break;
            }
        }
        Image_ChongBai.gameObject.SetActive(false);
    }
    /// <summary>
    /// 崇拜选择后的效果
    /// </summary>
    public static void Effect_ChongBai()
    {
        // For element d in 0–5, production cooldown d drops by 1 and that element's attack
        // multiplier rises by 0.03; for example, a bread multiplier of 1.0 becomes 1.03. Case 0
        // also adds 0.1 to resource output, and case 4 adds 0.1 to skill damage. Cases 1, 2 and 5
        // also start a repeating timer.
        switch (C_Date.which_ChongBai)
        {
            case 0:
                C_Date.ZiYuan_CanShu += 0.1f;
                C_Date.ProduceCD[0] -= 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.bread] = C_Date.ATK_CanShu[(int)ZiYuanTypes.bread] + 0.03;
                break;
            case 1:
                Effect_ChongBai_GangTie();
                C_Date.ProduceCD[1] -= 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.iron] = C_Date.ATK_CanShu[(int)ZiYuanTypes.iron] + 0.03;
                break;
            case 2:
                Effect_ChongBai_BingShuang();
                C_Date.ProduceCD[2] -= 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.ice] = C_Date.ATK_CanShu[(int)ZiYuanTypes.ice] + 0.03;
                break;
            case 3:
                C_Date.ProduceCD[3] -= 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.fire] = C_Date.ATK_CanShu[(int)ZiYuanTypes.fire] + 0.03;
                break;
            case 4:
                C_Date.Skill_CanShu += 0.1f;
                C_Date.ProduceCD[4] -= 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.magic] = C_Date.ATK_CanShu[(int)ZiYuanTypes.magic] + 0.03;
                break;
            case 5:
                Effect_ChongBai_ShenSheng();
                C_Date.ProduceCD[5] -= 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.holy] = C_Date.ATK_CanShu[(int)ZiYuanTypes.holy] + 0.03;
                break;
            case 6:
                // The no-god worship adds 0.04 to each of the seven multipliers instead of 0.03 to
                // one.
                for (int i = 0; i < 7; i++)
                {
                    C_Date.ATK_CanShu[i] += 0.04;
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 重置崇拜后移除效果
    /// </summary>
    public static void UnEffect_ChongBai()
    {
        // The round is bumped before anything else, so that any timer callback already waiting
        // compares its captured round and returns without acting.
        ChongBai_round++;
        // This switch reads which_ChongBai, so the caller must run it before clearing the worship
        // to -1, as click_ChongBai_reset does.
        switch (C_Date.which_ChongBai)
        {
            case 0:
                C_Date.ZiYuan_CanShu -= 0.1f;
                C_Date.ProduceCD[0] += 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.bread] = C_Date.ATK_CanShu[(int)ZiYuanTypes.bread] - 0.03;
                break;
            // The timer cases add no multiplier here; their loops end once ChongBai_round
            // changes.
            case 1:
                C_Date.ProduceCD[1] += 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.iron] = C_Date.ATK_CanShu[(int)ZiYuanTypes.iron] - 0.03;
                break;
            case 2:
                C_Date.ProduceCD[2] += 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.ice] = C_Date.ATK_CanShu[(int)ZiYuanTypes.ice] - 0.03;
                break;
            case 3:
                C_Date.ProduceCD[3] += 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.fire] = C_Date.ATK_CanShu[(int)ZiYuanTypes.fire] - 0.03;
                break;
            case 4:
                C_Date.Skill_CanShu -= 0.1f;
                C_Date.ProduceCD[4] += 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.magic] = C_Date.ATK_CanShu[(int)ZiYuanTypes.magic] - 0.03;
                break;
            case 5:
                C_Date.ProduceCD[5] += 1;
                C_Date.ATK_CanShu[(int)ZiYuanTypes.holy] = C_Date.ATK_CanShu[(int)ZiYuanTypes.holy] - 0.03;
                break;
            case 6:
                for (int i = 0; i < 7; i++)
                {
                    C_Date.ATK_CanShu[i] -= 0.04;
                }
                break;
            default:
                break;
        }
    }
    static int ChongBai_round = 0;//每次重置崇拜加1，之前等待中的循环随之作废
    static void Effect_ChongBai_GangTie()
    {
        // After a reset the pending callback still fires once, but sees a new round and does
        // nothing, so a re-chosen worship runs only its own loop.
        if (C_Date.which_ChongBai == 1)
        {
            // Captures the current round at scheduling time. The callback acts only if no reset
            // has happened since, and each run schedules the next, so one wait is pending per
            // round.
            int round = ChongBai_round;
            Timer.Wait(60, () =>
            {
                if (round != ChongBai_round) return;
                // Starts at 1 and adds twice the ATK of each iron soldier. For example, iron
                // soldiers with ATK 100 and 50 give 1 + 200 + 100 = 301.
                long ATK = 1;
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    if (C_Date.Soldiers[i].ziYuan == (int)ZiYuanTypes.iron)
                    {
                        ATK += C_Date.Soldiers[i].ATK * 2;
                    }
                }
                // A negative total means the long sum wrapped past its maximum; both that and
                // totals above 9e18 are capped at 9e18 before being passed to
                // C_Client.change_Both.
                if (ATK > 9000000000000000000L || ATK < 0)
                {
                    ATK = 9000000000000000000L;
                }
                C_Client.change_Both(ATK);
                //循环
                Effect_ChongBai_GangTie();
            });
        }
    }
    static void Effect_ChongBai_BingShuang()
    {
        if (C_Date.which_ChongBai == 2)
        {
            int round = ChongBai_round;
            // Every 120 seconds this calls C_pan_ZiYuan.toBuild with building index 2, then
            // schedules itself again.
            Timer.Wait(120, () =>
            {
                if (round != ChongBai_round) return;
                C_pan_ZiYuan.toBuild(2);
                //循环
                Effect_ChongBai_BingShuang();
            });
        }
    }
    static void Effect_ChongBai_ShenSheng()
    {
        if (C_Date.which_ChongBai == 5)
        {
            int round = ChongBai_round;
            Timer.Wait(60, () =>
            {
                if (round != ChongBai_round) return;
                // Starts at 1 and adds the level of each holy soldier. For example, holy soldiers
                // at LV 30 and 20 give 51, which is then added to every soldier's attack and shown
                // as floating text over each one.
                int ATK = 1;
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    if (C_Date.Soldiers[i].ziYuan == (int)ZiYuanTypes.holy)
                    {
                        ATK += C_Date.Soldiers[i].LV;
                    }
                }
                for (int i = 0; i < C_Date.Soldiers.Count; i++)
                {
                    C_pan_Soldier.public_addATK(i, ATK);
                    C_Client.show_SkillTxt(i, "神圣欧拉祝福:+" + ATK.ToString() + "攻击力");
                }
                //循环
                Effect_ChongBai_ShenSheng();
            });
        }
    }
    public void click_ChongBai_reset()
    {
        // A reset is possible only when a worship is active, and it costs 100 XingYunCao.
        if (C_Date.which_ChongBai >= 0 && C_Date.which_ChongBai <= 6)
        {
            if (C_Date.XingYunCao >= 100)
            {
                C_pan_XingYunCao.changeXingYunCao(-100);
                // The effects are removed while which_ChongBai still names the old worship;
                // setting -1 first would make UnEffect_ChongBai reverse nothing.
                UnEffect_ChongBai();
                C_Date.which_ChongBai = -1;
                showTheChongBai();
            }
            else
            {
                C_Client.show_littleNews("幸运草不足");
            }
        }
        else
        {
            C_Client.show_littleNews("当前未选择崇拜，无需重置。");
        }
    }

    /// <summary>
    /// 上传捐赠清单
    /// </summary>
    public void click_toShangChuanXYCQC()
    {
        // Uploads run only when XYCsc_jieDuan is 3, and any other value resets it to 0. The two
        // coroutines start together and run independently of each other.
        if (C_Date.XYCsc_jieDuan == 3)
        {
            StartCoroutine(toShangChuanXYCQC());
            StartCoroutine(toShangChuanXYCBuyQC());
            return;
        }
        else
        {
            C_Date.XYCsc_jieDuan = 0;
        }
    }
    IEnumerator toShangChuanXYCQC()
    {
        // The record path is keyed by the device's unique identifier, so each device writes its
        // own entry.
        string deviceid = SystemInfo.deviceUniqueIdentifier;
        string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:" + deviceid.ToString() + "/XYC_ChongZhiDuoShao.json";
        string postString = C_Date.XYC_ChongZhiDuoShao.ToString();
        byte[] body = System.Text.Encoding.UTF8.GetBytes(postString);

        Dictionary<string, string> headers = new Dictionary<string, string>();
        // WWW sends a request with a body as POST; this header asks the server to treat it as PUT,
        // replacing the stored value.
        headers.Add("X-HTTP-Method-Override", "PUT");
        WWW www = new WWW(url, body, headers);

        yield return www;

        // Only a successful response is logged; the coroutine does nothing else when an error
        // occurs.
        if (www.isDone == true && www.error == null)
        {
            Debug.Log("XYC_ChongZhiDuoShao " + www.text);
        }
    }
    IEnumerator toShangChuanXYCBuyQC()
    {
        // The purchase record is serialized with LitJson and kept in a field before it is sent.
        json_XYC_GouMaiJiLu = JsonMapper.ToJson(C_Date.XYC_GouMaiJiLu);

        string deviceid = SystemInfo.deviceUniqueIdentifier;
        string url = "https://YOUR_APP_ID.wilddogio.com/IDs/ID:" + deviceid.ToString() + "/XYC_GouMaiJiLu.json";
        string postString = json_XYC_GouMaiJiLu;
        byte[] body = System.Text.Encoding.UTF8.GetBytes(postString);

        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("X-HTTP-Method-Override", "PUT");
        WWW www = new WWW(url, body, headers);

        yield return www;

        if (www.isDone == true && www.error == null)
        {
            Debug.Log("XYC_GouMaiJiLu " + www.text);
        }
    }

    string json_XYC_ChongZhiDuoShao;
    string json_XYC_GouMaiJiLu;
    /// <summary>
    /// 重载游戏之前，要做的工作
    /// </summary>
    public static void click_ReStartGameYES()
    {
        //--神器--
        int howMuchShengQi = C_Date.ShengQis.Count;
        // The artifacts are written as a count plus two keys per index, such as ShengQiBianHao0
        // and ShengQiLV0. This happens before C_Date.firstSet runs, so the stored values are the
        // current ones.
        ObscuredPrefs.SetInt("howMuchShengQi", howMuchShengQi);
        for (int i = 0; i < howMuchShengQi; i++)
        {
            ObscuredPrefs.SetInt("ShengQiBianHao" + i.ToString(), C_Date.ShengQis[i].BianHao);
            ObscuredPrefs.SetInt("ShengQiLV" + i.ToString(), C_Date.ShengQis[i].LV);
        }

        C_Date.firstSet();
        C_SaveLoad.toSaveGame();
        // The artifact list is cleared only after the game has been saved.
        C_Date.ShengQis.Clear();
        Application.LoadLevel("Scene_null");
        Application.LoadLevel("Scene_Main");
    }
    public void click_DianZan()
    {
        Application.OpenURL("https://www.taptap.com/app/YOUR_APP_ID");
    }
}
