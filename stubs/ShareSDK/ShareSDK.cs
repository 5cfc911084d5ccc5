// Stand-in for the ShareSDK Unity plug-in (cn.sharesdk.unity3d): the ShareSDK component with its five
// result handlers, ShareContent, the enums the game uses, and MiniJSON (its encoding is LitJson's).
// ShowPlatformList answers at once through shareHandler as a finished share, on WeChat when no
// platform list is given (nobody here picks another platform).
using System.Collections;
using LitJson;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType { WeChat, WeChatMoments }
    public enum ResponseState { Success, Fail, Cancel }
    public enum ContentType { Webpage }

    public class ShareSDK : MonoBehaviour
    {
        public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

        public EventHandler authHandler, shareHandler, showUserHandler, getFriendsHandler, followFriendHandler;
        int reqID;

        public int ShowPlatformList(PlatformType[] platforms, ShareContent content, int x, int y)
        {
            reqID++;
            if (shareHandler != null)
                shareHandler(reqID, ResponseState.Success, platforms == null ? PlatformType.WeChat : platforms[0], new Hashtable());
            return reqID;
        }
    }

    public class ShareContent
    {
        readonly Hashtable shareParams = new Hashtable();
        public void SetText(string text) { shareParams["text"] = text; }
        public void SetImageUrl(string imageUrl) { shareParams["imageUrl"] = imageUrl; }
        public void SetTitle(string title) { shareParams["title"] = title; }
        public void SetTitleUrl(string titleUrl) { shareParams["titleUrl"] = titleUrl; }
        public void SetSite(string site) { shareParams["site"] = site; }
        public void SetSiteUrl(string siteUrl) { shareParams["siteUrl"] = siteUrl; }
        public void SetUrl(string url) { shareParams["url"] = url; }
        public void SetComment(string comment) { shareParams["comment"] = comment; }
        public void SetShareType(int shareType) { shareParams["type"] = shareType; }
    }

    public static class MiniJSON
    {
        public static string jsonEncode(object json) { return JsonMapper.ToJson(json); }
    }
}
