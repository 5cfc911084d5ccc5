/*
 * Runs the victory screen. When C_Date.haveShangChuanPaiHang is zero, it lays out 64 sprite tiles
 * in an 8 by 8 grid, scales them, flings them off screen and then shows the results; otherwise it
 * shows the results at once. showGameEnd derives the score from C_Date.GameTime, and on the first
 * path it also reports three leaderboard values through aNew and saves the game. A separate chain
 * of timed speech bubbles over two images also ends in showGameEnd. Timer.Wait and DOTween delays
 * set the order of every stage.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class C_Win : MonoBehaviour
{
    public Canvas canvas_main_public;
    public Image img_background; //总背景
    public Image img_background_perfab; //投降背景
    /// <summary>
    /// One sprite per grid tile; firstSet reads indexes 0 to 63, so all 64 entries must be filled.
    /// </summary>
    public Sprite[] theBreakBoss_sprite = new Sprite[64];
    public Image theBreakBoss_image_perfab; //队列Image
    public Text txt_DeFen;
    public Text txt_GameTime;

    public   Image  img_long1;  // 帝陨龙
    public Image img_long2; // 吉涅瓦
    public Image img_shuoHua_perfab;

    long GameDeFen; //本次分数
    long ZuiQiangSoldier; //兵种传奇分
    /// <summary>
    /// getPHB adds to this from zero and nothing in this class resets it, so it sums correctly over
    /// a single call per instance.
    /// </summary>
    long armyDPS;   //全军DPS
    /// <summary>
    /// firstSet fills this in index order, so entry i is grid cell i when theBreakBossFly receives
    /// i.
    /// </summary>
    private List<Image> theBreakBoss = new List<Image>();   //图片队列
    public GameCenterManager aNew;  //排行榜

    void Start()
    {
        // A zero flag takes the animated path; the 2.5 s scale tweens from firstSet are still
        // running when the fly-out starts at 2 s.
        if (C_Date.haveShangChuanPaiHang == 0)
        {
            firstSet();
            Timer.Wait(2.0f, () => {
                all_theBreakBossFly();
            });
        }
        else
        {
            showGameEnd();
        }
    }

    void firstSet()
    {
        for (int i = 0; i < 64; i++)
        {
            Image image = Instantiate(theBreakBoss_image_perfab);
            image.transform.SetParent(img_background.transform);
            image.GetComponent<Image>().overrideSprite = theBreakBoss_sprite[i];
            RectTransform rt = image.GetComponent<RectTransform>();
            // Cell i sits in column i % 8 and row i / 8, 54 units apart across and 56.25 up; for i
            // = 10 that is column 2, row 1, at (-81, -483.625).
            float sx = -189 + (i % 8) * 54f;
            float sy = -539.875f + (i / 8) * 56.25f;
            rt.transform.localScale = new Vector2(1, 1);
            rt.anchoredPosition = new Vector2(sx, sy);
            // Integer Range(6, 15) excludes 15, so r is one of 0.6 to 1.4 in steps of 0.1.
            float r = UnityEngine.Random.Range(6, 15) * 0.1f;
            rt.DOScale(new Vector3(r, r, 1), 2.5f);
            theBreakBoss.Add(image);
        }
    }

    private void all_theBreakBossFly()
    {
        for (int i = 0; i < 64; i++)
        {
            theBreakBossFly(i);
        }
        // Waits 2.1 s so the results appear only after every tile, destroyed 2 s after launch, is
        // gone.
        Timer.Wait(2.1f, () => {
            showGameEnd();
        });
    }

    private void theBreakBossFly(int x)
    {
        float begin_x = theBreakBoss[x].gameObject.transform.localPosition.x;
        float begin_y = theBreakBoss[x].gameObject.transform.localPosition.y;
        RectTransform rt = theBreakBoss[x].GetComponent<RectTransform>();
        // Simplifies to begin_x + (2 * column - 8) * 300: column 0 moves 2400 left, column 4 stays
        // put and column 7 moves 1800 right.
        float sx = begin_x - (8 - (x % 8)) * 300 + (x % 8) * 300;
        // The offset is -((4 - row) * 800 - 400), so row 0 drops 2800, row 3 drops 400, row 4
        // rises 400 and row 7 rises 2800.
        float sy = begin_y + -1 * ((4 - (x / 8)) * 800 - 400);
        rt.DOLocalMove(new Vector3(sx, sy), 1.0f);
        Destroy(theBreakBoss[x].gameObject, 2.0f);
    }

    private void showGameEnd()
    {
        // Reporting and saving run only while the flag is zero; the time and score below are shown
        // on both paths.
        if (C_Date.haveShangChuanPaiHang == 0)
        {
            getPHB();
            C_SaveLoad.toSaveGame();
        }
        txt_GameTime.text = C_Date.GameTime.ToString();
        // Divides 3,153,600,000 (seconds in 365 days times 100) by the game time truncated to int;
        // a time of 3600 gives 876000.
        GameDeFen = (long)(365.0 * 24.0 * 60.0 * 60.0 * 100.0 / (int)C_Date.GameTime);
        txt_DeFen.text = GameDeFen.ToString();
        img_background_perfab.gameObject.SetActive(true);
    }

    void getPHB()
    {
        GameDeFen = (long)(365.0 * 24.0 * 60.0 * 60.0 * 100.0 / (int)C_Date.GameTime);
        // Reports the same score that showGameEnd shows, then the per-soldier and whole-army
        // values computed below.
        aNew.ReportScore("com.miraLin.daboss.PHBScore", GameDeFen);
        for (int i = 0; i < C_Date.Soldiers.Count; i++)
        {
            // A soldier's rate is ATK divided by AttCD, then cast to long.
            long solDPS = (long)(C_Date.Soldiers[i].ATK / C_Date.Soldiers[i].AttCD);
            // Values above 9e18, and negative values such as a wrapped cast can produce, are
            // pinned to 9e18.
            if (solDPS > 9000000000000000000 || solDPS < 0)
            {
                solDPS = 9000000000000000000;
            }
            armyDPS += solDPS;
            // Adding two 9e18 values passes the long maximum of about 9.22e18 and wraps negative,
            // so either case caps the sum at 9.2e18.
            if (armyDPS > 9200000000000000000 || armyDPS < 0)
            {
                armyDPS = 9200000000000000000;
            }
            // ZuiQiangSoldier ends up as the largest clamped per-soldier value.
            if (ZuiQiangSoldier < solDPS)
            {
                ZuiQiangSoldier = solDPS;
            }
        }
        aNew.ReportScore("com.miraLin.daboss.PHBsoldier", ZuiQiangSoldier);
        aNew.ReportScore("com.miraLin.daboss.PHBarmy", armyDPS);
    }

    /// <summary>
    /// Static, so its value survives the scene load that reStartGame triggers.
    /// </summary>
    public static bool isReStartGame = false;
    public void reStartGame()
    {
        C_Date.TongGuanCiShu += 1;
        isReStartGame = true;
        Application.LoadLevel("Scene_Main");
    }

    private void play_jvQing()
    {
        img_long1.gameObject.SetActive(true);
        img_long2.gameObject.SetActive(true);
        RectTransform RT_long1 = img_long1.GetComponent<RectTransform>();
        RectTransform RT_long2 = img_long2.GetComponent<RectTransform>();
        // Movement starts after 1 s and lasts 4 s; the dialogue gets a 4 s delay so its first line
        // appears as the images stop.
        Timer.Wait(1.0f, () => {
            RT_long1.DOLocalMove(new Vector3(-156f, 213f, 0f), 4f);
            RT_long2.DOLocalMove(new Vector3(179f, -100f, 0f), 4f);
            toShuoHua_jvQing(4f, 0);
        });
    }

    private void toShuoHua_jvQing(float waitTime, int x)
    {
        // Each step waits waitTime, shows line x, then schedules step x + 1 after this bubble's
        // lifetime, so bubbles never overlap; a 10-character line gives 3 + 10 * 0.15 = 4.5 s.
        Timer.Wait(waitTime, () =>
        {
            string sayWhat = string.Empty;
            // Even steps speak from the upper position and odd steps from the lower one.
            switch (x)
            {
                case 0:
                    sayWhat = "..帝陨龙被打倒了";
                    toShuoHua_jvQing_longOne(sayWhat);
                    break;
                case 1:
                    sayWhat = "那个蠢货，他太仁慈了";
                    toShuoHua_jvQing_longTwo(sayWhat);
                    break;
                case 2:
                    sayWhat = "他竟然是被他自己“创造”的生物打倒的";
                    toShuoHua_jvQing_longOne(sayWhat);
                    break;
                case 3:
                    sayWhat = "他太爱他的“儿女”们了";
                    toShuoHua_jvQing_longTwo(sayWhat);
                    break;
                case 4:
                    sayWhat = "真是愚蠢。我们对他的“儿女”们，没那么爱吧？";
                    toShuoHua_jvQing_longOne(sayWhat);
                    break;
                case 5:
                    sayWhat = "那当然。";
                    toShuoHua_jvQing_longTwo(sayWhat);
                    break;
                case 6:
                    sayWhat = "嘿嘿嘿...帝陨龙的“儿女”们，我来了，你们准备好了吗？";
                    toShuoHua_jvQing_longOne(sayWhat);
                    break;
                default:
                    break;
            }
            float newTime = 3.0f + sayWhat.Length * 0.15f;
            if (x < 6)
            {
                toShuoHua_jvQing(newTime, x + 1);
            }
            else if(x == 6)
            {
                // After the last line it waits waitTime, the delay that came before that line,
                // then hides both images and shows the results.
                Timer.Wait(waitTime, () =>
                {
                    img_long1.gameObject.SetActive(false);
                    img_long2.gameObject.SetActive(false);
                    showGameEnd();
                });
            }
        });
    }

    private void toShuoHua_jvQing_longOne(string sayWhat)
    {
        shuoHua_jvQing(0f, 378f, sayWhat);
    }

    private void toShuoHua_jvQing_longTwo(string sayWhat)
    {
        shuoHua_jvQing(0f, -300f, sayWhat);
    }

    private void shuoHua_jvQing(float wherex, float wherey, string sayWhat)
    {
        // The pooled prefab needs a child named Text, which receives the line and its own jitter.
        GameObject go = SimplePool.Spawn(img_shuoHua_perfab.gameObject);
        Image a_news = go.GetComponent<Image>();
        a_news.transform.SetParent(img_background.transform);
        a_news.transform.Find("Text").GetComponent<Text>().text = sayWhat;
        RectTransform rt_img = a_news.GetComponent<RectTransform>();
        rt_img.transform.localScale = new Vector2(1, 1);
        rt_img.anchoredPosition = new Vector2(wherex, wherey);
        RectTransform rt_text = a_news.transform.Find("Text").GetComponent<RectTransform>();
        StartCoroutine(newsTiao(rt_img, rt_text));
        // Same 3 + 0.15-per-character formula as toShuoHua_jvQing, so the bubble returns to the
        // pool as the next line starts.
        float destroyTime = 3.0f + sayWhat.Length * 0.15f;
        DOTween.Sequence().AppendInterval(destroyTime).AppendCallback(() =>
        {
            SimplePool.Despawn(a_news.gameObject);
        });
    }

    /// <summary>
    /// Every 0.1 s nudges both transforms by -1, 0 or 1 on each axis, since integer Range excludes
    /// 2, then starts itself again; it stops once either transform compares as null.
    /// </summary>
    IEnumerator newsTiao(RectTransform rt_img,RectTransform rt_text)
    {
        if(rt_img != null && rt_text != null)
        {
            rt_img.DOLocalMove(new Vector3(rt_img.anchoredPosition.x + UnityEngine.Random.Range(-1, 2), rt_img.anchoredPosition.y + UnityEngine.Random.Range(-1, 2), 0f), 0.1f);
            rt_text.DOLocalMove(new Vector3(rt_text.anchoredPosition.x + UnityEngine.Random.Range(-1, 2), rt_text.anchoredPosition.y + UnityEngine.Random.Range(-1, 2), 0f), 0.1f);
            yield return new WaitForSeconds(0.1f); 
            StartCoroutine(newsTiao(rt_img, rt_text));
        }
    }
}
