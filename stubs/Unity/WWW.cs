// Stand-in for Unity's WWW: a real HTTP request (GET; with a body, a POST with its headers), done in
// the background. The setting BaseAddress sends every request to a base address on this machine,
// keeping path and query.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        /// <summary>The setting: where requests go (for example http://127.0.0.1:5000), or null.</summary>
        public static string BaseAddress;

        readonly Task task;
        string _text = "", _error;

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, Address(url));
            if (postData != null) request.Content = new ByteArrayContent(postData);
            if (headers != null)
                foreach (var h in headers)
                    if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                        request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
            task = Send(request);
        }

        static Uri Address(string url)
        {
            var uri = new Uri(url);
            return BaseAddress == null ? uri : new Uri(BaseAddress.TrimEnd('/') + uri.PathAndQuery);
        }

        async Task Send(HttpRequestMessage request)
        {
            try
            {
                HttpResponseMessage response = await client.SendAsync(request);
                byte[] body = await response.Content.ReadAsByteArrayAsync();
                _text = Encoding.UTF8.GetString(body);
                if (!response.IsSuccessStatusCode) _error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e) { _error = e.Message; }
        }

        public bool isDone { get { return task.IsCompleted; } }
        public string text { get { return isDone ? _text : ""; } }
        public string error { get { return isDone ? _error : null; } }
    }
}
