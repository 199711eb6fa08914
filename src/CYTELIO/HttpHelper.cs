/*
 * Sends HTTP requests in two ways: blocking calls through WebRequest (PostJson, Post, Get) and
 * async calls through one shared HttpClient (GetAsync, PostAsync and their typed forms).
 * MessagePush builds a JSON payload, sends it with Post to an endpoint read from configuration and
 * logs the reply. ToQueryString turns an object's public properties into a URL-encoded form
 * string. Bodies are sent and read as UTF-8 text, and typed results are deserialized with
 * Json.NET.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;

namespace CYTELIO
{
    // HttpHelper: static helper containing various HTTP helper methods
    // - Async (HttpClient) + sync (HttpWebRequest) API for GET/POST/JSON and form posts
    public static class HttpHelper
    {
        // Shared default HttpClient (recommended to reuse)
        private static readonly HttpClient _client = new HttpClient();

        // ---------- Message push ----------
        public static string MessagePush(string types, string msg, string ProductLines_code)
        {
            try
            {
                // The endpoint comes from the Nailing_Url setting; the parameter named types is sent as ProductLine.
                string uri = GenericHelp.get_cfg_value("Nailing_Url");
                // These property names are the JSON keys the endpoint receives.
                var pm = new
                {
                    ProductLine = types,
                    MessageContent = msg,
                    producisnum = ProductLines_code
                };
                String httpAddMobilesSite = Newtonsoft.Json.JsonConvert.SerializeObject(pm);
                string str = Post(uri, httpAddMobilesSite);
                Log.WriteTextLog("str=" + str);
                return str;
            }
            catch (Exception ex)
            {
                Log.WriteTextLog("Message=" + ex.Message);
                // The exception message is returned in place of a response body, so callers get a
                // string either way and must look at its content to tell the two apart.
                return ex.Message;
            }
        }
        // ---------- Synchronous helpers ----------

        /// <summary>
        /// Simple sync POST with JSON body, returns response string.
        /// </summary>
        public static string PostJson(string url, string jsonStr)
        {
            string result = "";
            // Unlike Post, takes no headers and always opens the request stream, so an empty body
            // still writes zero bytes; a non-2xx reply throws WebException from GetResponse.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/json";

            byte[] data = Encoding.UTF8.GetBytes(jsonStr);
            req.ContentLength = data.Length;
            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();
            }

            HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
            Stream stream = resp.GetResponseStream();
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }
            return result;
        }
        /// <summary>
        /// A Content-Type entry in headers replaces the default only when the key is spelled
        /// exactly "Content-Type". Every other key goes to request.Headers, where restricted
        /// headers such as Content-Length throw ArgumentException.
        /// </summary>
        public static string Post(String apiurl, string jsonString, Dictionary<string, string> headers = null)
        {
            WebRequest request = WebRequest.Create(apiurl);
            request.Method = "POST";
            // Default content type
            request.ContentType = "application/json";
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    if (header.Key == "Content-Type")
                    {
                        request.ContentType = header.Value;
                    }
                    else
                        request.Headers.Add(header.Key, header.Value);
                }
            }

            // A null or empty body sends Content-Length 0 without opening the request stream.
            if (string.IsNullOrEmpty(jsonString))
            {
                request.ContentLength = 0;
            }
            else
            {
                var data = Encoding.UTF8.GetBytes(jsonString);
                request.ContentLength = data.Length;
                var stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();
            }

            // A non-2xx status throws WebException here.
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Blocking GET that returns the body as UTF-8 text; a non-2xx status throws WebException.
        /// </summary>
        public static string Get(String apiurl)
        {
            WebRequest request = WebRequest.Create(apiurl);
            request.Method = "GET";
            request.ContentType = "application/json";
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
        /// <summary>
        /// Convert the properties of an object to a URL-form string.
        /// </summary>
        /// <param name="obj">The object whose properties will be converted to a URL-form string. If null, an empty string is returned.</param>
        /// <returns>A URL-form encoded string representing the object's properties.</returns>
        public static string ToQueryString(object obj)
        {
            if (obj == null) return "";
            // Each non-null public property becomes name=value. Strings and value types use
            // ToString, which formats numbers and dates by the current culture, and other values
            // are JSON-serialized first. For new { a = 1, b = "x y", c = new[] { 1, 2 } } the
            // result is a=1&b=x+y&c=%5b1%2c2%5d.
            var props = obj.GetType().GetProperties();
            var pairs = new List<string>();
            foreach (var p in props)
            {
                var v = p.GetValue(obj, null);
                if (v == null) continue;
                if (v is string || v.GetType().IsValueType)
                {
                    pairs.Add(HttpUtility.UrlEncode(p.Name) + "=" + HttpUtility.UrlEncode(v.ToString()));
                }
                else
                {
                    var json = JsonConvert.SerializeObject(v);
                    pairs.Add(HttpUtility.UrlEncode(p.Name) + "=" + HttpUtility.UrlEncode(json));
                }
            }
            return string.Join("&", pairs);
        }
        // ---------- Async helpers (HttpClient) ----------

        public static async Task<string> GetAsync(string url)
        {
            // EnsureSuccessStatusCode throws HttpRequestException for a non-2xx status, so the
            // body is read only on success.
            var resp = await _client.GetAsync(url);
            resp.EnsureSuccessStatusCode();
            return await resp.Content.ReadAsStringAsync();
        }

        public static async Task<T> GetAsync<T>(string url)
        {
            var str = await GetAsync(url);
            return JsonConvert.DeserializeObject<T>(str);
        }

        public static async Task<string> PostAsync(string url, object data)
        {
            // data is serialized with Json.NET's default settings and sent as application/json in
            // UTF-8.
            string json = JsonConvert.SerializeObject(data);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var resp = await _client.PostAsync(url, content);
            resp.EnsureSuccessStatusCode();
            return await resp.Content.ReadAsStringAsync();
        }

        public static async Task<T> PostAsync<T>(string url, object data)
        {
            string resp = await PostAsync(url, data);
            return JsonConvert.DeserializeObject<T>(resp);
        }
    }
}
