// Stand-in for the nailing message service that HttpHelper.MessagePush posts to: keeps every message it takes
// (GET /api/ProductNailing/Messages lists them); /api/echo answers GET with its query and POST with its body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;

namespace Nailing
{
    public static class Program
    {
        static readonly JsonSerializerOptions json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        static readonly List<JsonElement> messages = new List<JsonElement>();

        public static async Task Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8099;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("nailing message service on http://127.0.0.1:" + port + "/api/ProductNailing/SendMsgToNailing");
            while (true)
            {
                HttpListenerContext ctx = await listener.GetContextAsync();
                HttpListenerRequest req = ctx.Request;
                string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
                string path = req.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                object answer;
                ctx.Response.StatusCode = 200;
                if (req.HttpMethod == "POST" && path == "/api/productnailing/sendmsgtonailing")
                {
                    JsonElement m = default;
                    try
                    {
                        m = JsonDocument.Parse(body).RootElement.Clone();
                    }
                    catch (JsonException)
                    {
                    }
                    if (m.ValueKind == JsonValueKind.Object)
                    {
                        messages.Add(m);
                        answer = new { code = 0, msg = "ok", data = messages.Count };
                        Console.WriteLine("message " + messages.Count + ": " + body);
                    }
                    else
                    {
                        ctx.Response.StatusCode = 400;
                        answer = new { code = 1, msg = "body is not a JSON object", data = 0 };
                    }
                }
                else if (req.HttpMethod == "GET" && path == "/api/productnailing/messages")
                {
                    answer = messages;
                }
                else if (path == "/api/echo")
                {
                    var query = new Dictionary<string, string>();
                    foreach (string k in req.QueryString.AllKeys)
                    {
                        query[k ?? ""] = req.QueryString[k];
                    }
                    answer = new { method = req.HttpMethod, query, contentType = req.ContentType, body };
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                    answer = new { code = 404, msg = "not found", data = 0 };
                }
                byte[] b = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer, json));
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = b.Length;
                ctx.Response.OutputStream.Write(b, 0, b.Length);
                ctx.Response.Close();
            }
        }
    }
}
