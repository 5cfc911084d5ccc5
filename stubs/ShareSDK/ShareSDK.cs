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
        public void SetText(string text) { }
        public void SetImageUrl(string imageUrl) { }
        public void SetTitle(string title) { }
        public void SetTitleUrl(string titleUrl) { }
        public void SetSite(string site) { }
        public void SetSiteUrl(string siteUrl) { }
        public void SetUrl(string url) { }
        public void SetComment(string comment) { }
        public void SetShareType(int shareType) { }
    }

    public static class MiniJSON
    {
        public static string jsonEncode(object json) { return JsonMapper.ToJson(json); }
    }
}
