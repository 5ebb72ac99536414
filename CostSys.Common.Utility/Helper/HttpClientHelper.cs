/*
 * Sends HTTP requests with HttpClient and returns the response body as a string, blocking on each
 * async call through Result. Form bodies and GET query strings are both built by ToQueryString,
 * which URL-encodes every key and value. A new client is created and disposed for each request.
 * Also holds an MD5 helper that hex-encodes the digest of UTF-8 text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace CostSys.Common.Utility.Helper
{
    /// <summary>
    /// HTTP 请求帮助类（同步返回应答内容）
    /// </summary>
    public static class HttpClientHelper
    {
        /// <summary>
        /// MD5 加密（32 位小写）
        /// </summary>
        public static string MD5EncryptePassword(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                // Each byte becomes two lowercase hex digits, so the 16-byte digest gives 32
                // characters.
                return string.Concat(bytes.Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// POST 表单：headerArray 作为请求头，paramArray 作为请求体
        /// </summary>
        public static string HttpPostRequestAsync(string Url, List<KeyValuePair<string, string>> headerArray, List<KeyValuePair<string, string>> paramArray, string ContentType)
        {
            using (HttpClient client = new HttpClient())
            {
                if (headerArray != null)
                {
                    // Headers are added without format checks, and one that is refused is skipped
                    // because the bool result is ignored.
                    foreach (var header in headerArray)
                        client.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
                }
                // paramArray must not be null. {a,"1"},{b,"x y"} becomes a=1&b=x+y, sent with the
                // caller's content type.
                HttpContent content = new StringContent(ToQueryString(paramArray), Encoding.UTF8, ContentType);
                // The status code is not checked, so an error response still returns its body
                // text.
                return client.PostAsync(Url, content).Result.Content.ReadAsStringAsync().Result;
            }
        }

        /// <summary>
        /// POST JSON 字符串
        /// </summary>
        public static string HttpPostRequestAsync(string Url, string postData)
        {
            using (HttpClient client = new HttpClient())
            {
                HttpContent content = new StringContent(postData, Encoding.UTF8, "application/json");
                return client.PostAsync(Url, content).Result.Content.ReadAsStringAsync().Result;
            }
        }

        /// <summary>
        /// GET 请求，参数拼接在地址后
        /// </summary>
        public static string GetResponseByGet(List<KeyValuePair<string, string>> paramArray, string Url)
        {
            using (HttpClient client = new HttpClient())
            {
                string url = Url + (Url.Contains("?") ? "&" : "?") + ToQueryString(paramArray);
                return client.GetAsync(url).Result.Content.ReadAsStringAsync().Result;
            }
        }

        private static string ToQueryString(List<KeyValuePair<string, string>> paramArray)
        {
            return string.Join("&", paramArray.Select(p => WebUtility.UrlEncode(p.Key) + "=" + WebUtility.UrlEncode(p.Value)));
        }
    }
}
