/*
 * Connects the ShareSDK component on the same object to five result handlers and opens the
 * platform list when toShare is called. Only a successful share pays out: 15 through
 * C_pan_XingYunCao.changeXingYunCao, or 30 for WeChatMoments. A payout also restarts the
 * C_Date.XYC_FXcd cooldown that toShare checks. Two flags, each cleared by a five-second timer,
 * block repeated taps and repeated success callbacks. The other handlers only print their results.
 */
using UnityEngine;
using System.Collections;
using cn.sharesdk.unity3d;

public class Mob_Share : MonoBehaviour
{
    public ShareSDK ssdk;
    /// <summary>
    /// Set for 5 s after a payout, so further success callbacks in that window grant nothing.
    /// </summary>
    bool WaitForShareReturn = false; //返回
    /// <summary>
    /// Set for 5 s after the share list opens, so toShare turns away taps until it clears.
    /// </summary>
    bool WaitForShare = false;  //进行中
    void Start()
    {
        // Needs a ShareSDK component on this object; the handlers are assigned only once, here.
        ssdk = gameObject.GetComponent<ShareSDK>();
        ssdk.authHandler = OnAuthResultHandler;
        ssdk.shareHandler = OnShareResultHandler;
        ssdk.showUserHandler = OnGetUserInfoResultHandler;
        ssdk.getFriendsHandler = OnGetFriendsResultHandler;
        ssdk.followFriendHandler = OnFollowFriendResultHandler;
    }

    #region EventHandler
    // 授权回调方法
    void OnAuthResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            print("authorize success !" + "Platform :" + type);
        }
        else if (state == ResponseState.Fail)
        {
            // Fail results are read for their stack and msg entries, which are only printed.
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }
    // 获取用户信息回调方法
    void OnGetUserInfoResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            print("get user info result :");
            // On success the whole result table is printed as JSON through MiniJSON.
            print(MiniJSON.jsonEncode(result));
            print("Get userInfo success !Platform :" + type);
        }
        else if (state == ResponseState.Fail)
        {
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }

    // 分享结果回调方法
    void OnShareResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            // Pays out at most once per 5 s window, even if success is reported again.
            if (!WaitForShareReturn)
            {
                int reward = 15;
                if (type == PlatformType.WeChatMoments)
                {
                    // WeChatMoments doubles the reward from 15 to 30.
                    reward = reward * 2;
                }
                C_Client.show_littleNews_XYC("获得 <color=" + "#ffff00" + ">" + reward + "</color> 幸运草！");
                // 24 * 60 * 60 = 86400; toShare refuses to open the list while XYC_FXcd stays
                // above zero.
                C_Date.XYC_FXcd = 24 * 60 * 60;
                // The same reward value feeds both the message above and changeXingYunCao.
                C_pan_XingYunCao.changeXingYunCao(reward);

                WaitForShareReturn = true;
                Timer.Wait(5.0f, () => {
                    WaitForShareReturn = false;
                });
            }
        }
        else if (state == ResponseState.Fail)
        {
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }
    // 获取好友回调方法
    void OnGetFriendsResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            print("get friend list result :");
            print(MiniJSON.jsonEncode(result));
        }
        else if (state == ResponseState.Fail)
        {
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }

    // 关注好友回调方法
    void OnFollowFriendResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        if (state == ResponseState.Success)
        {
            print("Follow friend successfully !");
        }
        else if (state == ResponseState.Fail)
        {
            print("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == ResponseState.Cancel)
        {
            print("cancel !");
        }
    }
    #endregion
    #region 点击按钮后调用的方法
    public void toShare()
    {
        if (!WaitForShare)
        {
            // The list opens only when the cooldown is at zero or below; otherwise a cooldown
            // message is shown.
            if (C_Date.XYC_FXcd <= 0)
            {
                string gameStore = "https://store.example/app/game";
                ShareContent content = new ShareContent();
                content.SetText("990亿亿血量的BOSS来袭！勇士，拿起你的剑，召集你的伙伴，一起来打败它！\n" + gameStore);
                content.SetImageUrl("http://img.example/share/boss.jpg");
                content.SetTitle("990亿亿血量的BOSS来袭！勇士，拿起你的剑，召集你的伙伴，一起来打败它！\n" + gameStore);
                content.SetTitleUrl(gameStore);
                content.SetSite("990亿亿血量的BOSS来袭！勇士，拿起你的剑，召集你的伙伴，一起来打败它！\n" + gameStore);
                content.SetSiteUrl(gameStore);
                content.SetUrl(gameStore);
                content.SetComment("990亿亿血量的BOSS来袭！勇士，拿起你的剑，召集你的伙伴，一起来打败它！\n" + gameStore);
                content.SetShareType((int)ContentType.Webpage);
                // Opens the platform picker at 100, 100; the result arrives in
                // OnShareResultHandler, which is the only place the cooldown is set, and only on
                // success.
                ssdk.ShowPlatformList(null, content, 100, 100);

                // Blocks further taps for 5 s whether or not the user completes the share.
                WaitForShare = true;
                Timer.Wait(5.0f, () => {
                    WaitForShare = false;
                });
            }
            else
            {
                C_Client.show_littleNews("分享冷却中~");
            }
        }
        else
        {
            C_Client.show_littleNews("请稍等再试~");
        }
    }


    #endregion
}
