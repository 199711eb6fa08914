/*
 * Keeps one WebSocket client connected to a server whose URL comes from the WS_Url config value,
 * and routes its messages to the image-path callback in DelegateHelper. WebSocketInit stores a
 * type tag, opens the connection and starts a one-second timer. Every 121 ticks the timer runs
 * Reconnect on a task, which reopens a closed socket or builds a new one if none exists. On open
 * the client sends a comma-separated line carrying the ESOPWorkshoPid config value. Incoming lines
 * whose third field matches the type tag set or clear an image path.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms; 
using WebSocket4Net;
using Newtonsoft.Json;
using System.Timers;
namespace CYTELIO
{
    public class WebSocketHelper
    {
        public static WebSocketHelper GetWebSocketHelper = null;
        //对象锁定义
        private static readonly object padlock = new object();
        //公开一个静态方法实现单件效果
        public static WebSocketHelper Instance
        {
            get
            {
                lock (padlock)
                {
                    if (CYTELIO.WebSocketHelper.GetWebSocketHelper == null)
                    {
                        CYTELIO.WebSocketHelper.GetWebSocketHelper = new CYTELIO.WebSocketHelper();
                    }
                }
                return GetWebSocketHelper;
            }
        }
        //设备链接
        private WebSocket websocket = null;
        //重连计数周期
        private int ReconnectPeriod = 120;
        /// <summary>
        /// Counts timer ticks since the last reconnect check.
        /// </summary>
        private int CurrnetCount = 0;
        private byte MyDeviceAntType = (byte)0;//设备天线种类

        private System.Timers.Timer timer = new System.Timers.Timer(); //定时器

        /// <summary>
        /// Compared with the trimmed third field of each incoming message.
        /// </summary>
        public string TYPES = string.Empty;

        private string hardwareStr;
        /// <summary>
        /// TYPES is set before ConnectServer, so messages arriving right after the socket opens are
        /// already filtered against the right tag.
        /// </summary>
        public void WebSocketInit(string type) 
        {
            TYPES = type;
            //启动Websocket服务
            ConnectServer();
            //启动定时器 计时重连
            initTimer();
        }

        private void ConnectServer() 
        {
            try
            {
                // Any exception while reading the URL or opening is swallowed by the empty catch,
                // so websocket may stay null. The next Reconnect then calls ConnectServer again.
                var ws = GenericHelp.get_cfg_value("WS_Url").ToString();
                websocket = new WebSocket(ws);
                //监听服务节点
                websocket.Opened += new EventHandler(websocket_Opened);
                websocket.Closed += new EventHandler(websocket_Closed);
                //接收消息节点
                websocket.MessageReceived += new EventHandler<MessageReceivedEventArgs>(websocket_MessageReceived);
                //启动服务
                websocket.Open();
            }
            catch (Exception)
            {
            }
           
        }
        //服务链接关闭触发
        private void websocket_Closed(object sender, EventArgs e)
        {
 
        }
        //服务链接开始触发
        private void websocket_Opened(object sender, EventArgs e)
        {
            //连接成功，发送设备信息
            string strData = "1,hd,123," + GenericHelp.get_cfg_value("ESOPWorkshoPid");
            // The line is sent from the Opened handler, so it goes out on every successful open,
            // including reopens done by Reconnect on the same socket.
            websocket.Send(strData);
        }

        //接收服务器返回信息
        private void websocket_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            HanlerWsMsg(e.Message);
        }
        private void HanlerWsMsg(string str)
        {
            try
            {

                if (!string.IsNullOrEmpty(str))
                {
                    // Example: "a,b,XYZ,img.png" with TYPES "XYZ" splits into four fields, passes
                    // the length check and raises OnEventSetImagePath(0, "img.png"). A fourth
                    // field of exactly "delete" raises (1, "") instead. Fewer than four fields, or
                    // a different third field, is ignored.
                    var revData = str.Split(',');
                    if (revData.Length > 3)
                    {
                        if (revData[2].Trim().Equals(TYPES))
                        {
                            if (revData[3] == "delete")
                            {
                                CYTELIO.DelegateHelper.Instance.OnEventSetImagePath(1, "");
                            }
                            else
                            {
                                CYTELIO.DelegateHelper.Instance.OnEventSetImagePath(0, revData[3]);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        //发送数据
        public void WebSocketSend(string strData)
        {
            // Requires WebSocketInit to have created the socket first, since websocket is null
            // until ConnectServer succeeds.
            websocket.Send(strData);
        }

        //实现重链机制，检查websocket连接状态
        private void Reconnect()
        {
            //开启WebSocket通信线程
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Runs on a task so the timer thread does not wait on Open. Only the Closed
                    // state triggers Open, so a socket that is connecting or open is left alone.
                    if (websocket != null)
                    {
                        if (websocket.State == WebSocketState.Closed)//已关闭
                        {
                            //链接关闭，触发重新链接
                            websocket.Open();
                        }
                    }
                    else
                    {
                        ConnectServer();
                    }
                }
                catch
                {

                }
            });
        }
        //重连定时器
        private void initTimer()
        {
            //初始化定时器 启动自动重连机制
            timer.Interval = 1000;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so Timer_Elapsed and
            // Reconnect run off the UI thread.
            timer.Elapsed += new System.Timers.ElapsedEventHandler(Timer_Elapsed);
            timer.Enabled = true;
        }
        //自动重连触发判断周期
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            CurrnetCount++;
            // With ReconnectPeriod at 120, the count must reach 121 before this passes. At the
            // 1000 ms interval that is about one reconnect check every 121 seconds, after which
            // counting restarts from 0.
            if (CurrnetCount > ReconnectPeriod)//重链计数周期到 
            {
                CurrnetCount = 0;
                Reconnect();//重新链接
            }
        }
        //关闭服务链接
        public void WebSocketClose()
        {
            // The timer is stopped whatever the socket's state, so no reconnect reopens it.
            timer.Close();//关闭定器周期
            if (websocket != null)
            {
                // Only an open socket is closed; a socket in any other state is left as it is.
                if (websocket.State == WebSocketState.Open)//已打开
                {
                    websocket.Close();//关闭服务链接
                }
            }
        }
    
    }
}
