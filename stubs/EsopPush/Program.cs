// Stand-in for the ESOP push server: a WebSocket server at WS_Url that keeps each station's registration line
// ("1,hd,123,<workshop id>") and, on GET /push?types=<T>&path=<p>, sends "<push no>,<workshop id>,<T>,<p>" to every client.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace EsopPush
{
    public static class Program
    {
        static readonly ConcurrentDictionary<WebSocket, string> clients = new ConcurrentDictionary<WebSocket, string>();
        static readonly JsonSerializerOptions json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        static int pushes;

        public static async Task Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8181;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("ESOP push server on ws://127.0.0.1:" + port + "/, push with GET /push?types=<T>&path=<p>");
            while (true)
            {
                HttpListenerContext ctx = await listener.GetContextAsync();
                if (ctx.Request.IsWebSocketRequest)
                {
                    _ = Task.Run(() => Serve(ctx));
                }
                else
                {
                    await Push(ctx);
                }
            }
        }

        static async Task Serve(HttpListenerContext ctx)
        {
            WebSocket ws = (await ctx.AcceptWebSocketAsync(null)).WebSocket;
            clients[ws] = "";
            var buf = new byte[4096];
            try
            {
                while (true)
                {
                    WebSocketReceiveResult r = await ws.ReceiveAsync(new ArraySegment<byte>(buf), CancellationToken.None);
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        await ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        break;
                    }
                    clients[ws] = Encoding.UTF8.GetString(buf, 0, r.Count);
                    Console.WriteLine("registered: " + clients[ws]);
                }
            }
            catch (WebSocketException)
            {
            }
            clients.TryRemove(ws, out _);
            ws.Dispose();
        }

        static async Task Push(HttpListenerContext ctx)
        {
            var res = ctx.Response;
            string types = ctx.Request.QueryString["types"];
            string path = ctx.Request.QueryString["path"];
            string body;
            if (ctx.Request.Url.AbsolutePath != "/push" || types == null || path == null)
            {
                res.StatusCode = 404;
                body = JsonSerializer.Serialize(new { error = "use GET /push?types=<T>&path=<p or delete>" }, json);
            }
            else
            {
                int n = Interlocked.Increment(ref pushes);
                var sent = new List<string>();
                foreach (var c in clients)
                {
                    string[] reg = c.Value.Split(',');
                    string msg = n + "," + (reg.Length > 3 ? reg[3] : "") + "," + types + "," + path;
                    try
                    {
                        await c.Key.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(msg)), WebSocketMessageType.Text, true, CancellationToken.None);
                        sent.Add(c.Value);
                        Console.WriteLine("pushed to " + c.Value + ": " + msg);
                    }
                    catch (Exception ex) when (ex is WebSocketException || ex is ObjectDisposedException)
                    {
                    }
                }
                body = JsonSerializer.Serialize(new { sent = sent.Count, clients = sent }, json);
            }
            byte[] b = Encoding.UTF8.GetBytes(body);
            res.ContentType = "application/json; charset=utf-8";
            res.ContentLength64 = b.Length;
            await res.OutputStream.WriteAsync(b, 0, b.Length);
            res.Close();
        }
    }
}
