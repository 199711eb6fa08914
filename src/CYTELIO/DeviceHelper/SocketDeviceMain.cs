/*
 * Base class for devices reached over TCP. Init connects and starts a background thread running
 * Start, which loops on _flag. At 1 it idles, at -999 it ends the thread, and at any other value
 * (SetOn turns 1 into 2) it calls the subclass's Do every 50 ms. Send writes ASCII text, Read
 * gathers a reply until the line goes quiet or a timeout passes, and ClearCache discards stale
 * input. All three do nothing once SetOff has set -999.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;


namespace CYTELIO.DeviceHelper
{
    public class SocketDeviceMain
    {
        protected Socket _socket;
        protected Thread _thread;

        /// <summary>
        /// Size of the receive buffers in Read and ClearCache.
        /// </summary>
        protected int SocketBytesCount = 100000;

        /// <summary>
        /// Milliseconds Read waits for the first byte before returning empty text.
        /// </summary>
        protected int _readDelay = 0;

        protected string _ip = "";
        protected int _port = 0;

        protected string _deviceName = "";

        /// <summary>
        /// Shared by the caller's thread and the reader thread: 1 is idle, 2 runs Do, and -999 is
        /// stopped.
        /// </summary>
        protected int _flag = 1;

        public SocketDeviceMain(string name, string ip, int port, int readDelay=3000)
        {
            _ip = ip;
            _port = port;

            _readDelay = readDelay;

            _deviceName = name;
        }
        public virtual void Init()
        {
            // The socket is IPv4 only, so an IPv6 address fails at Connect. Connect throws if the
            // device doesn't answer, and then no thread is started.
            IPAddress ip = IPAddress.Parse(_ip);
            IPEndPoint point = new IPEndPoint(ip, _port);
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            _socket.Connect(point);//连接
            _thread = new Thread(Start);
            _thread.IsBackground = true;
            _thread.Start();

            // Resetting to idle also lets a device stopped by SetOff run again after a new Init.
            _flag = 1;
        }

        public virtual void Start()
        {
            while(true)
            {
                if(_flag == -999)
                {
                    return;
                }
                else if(_flag == 1)
                {
                    Thread.Sleep(100);
                }
                else
                {
                    // Do is repeated every 50 ms while the flag stays 2. An override meant to run
                    // once per SetOn must set the flag back to 1 itself.
                    Do();
                    Thread.Sleep(50);
                }
            }
        }

        public virtual bool Close()
        {
            try
            {
                // SetOff comes first, so Start's loop, Read and ClearCache end on their next check
                // of the flag.
                SetOff();// 通知线程自行退出
                _thread?.Abort();
                _thread = null;
                _socket?.Close();
                _socket = null;
            }
            catch (Exception ex)
            {
                Log.WriteTextLog("Socket设备关闭异常：Message="+ex.Message+ "\r\nTargetSite=" + ex.StackTrace + "\r\nSource=" + ex.Source);
                // Returns false on any error; by then the flag is already -999.
                return false;
            }
            return true;
        }

        public virtual void SetOn()
        {
            // Only an idle device is started; calls made while running or stopped do nothing.
            if (_flag == 1)
            {
                _flag = 2;
            }
        }

        public virtual void SetOff()
        {
            _flag = -999;
        }

        public virtual void Do()
        {

        }

        public virtual void ClearCache()
        {
            byte[] recBuffer = new byte[SocketBytesCount];
            // Reads and discards whatever has already arrived, so Read sees only the reply to the
            // next command.
            while (_socket != null && _flag != -999 && _socket.Available > 0)
            {
                _socket.Receive(recBuffer);
            }
        }

        public virtual void Send(string txt)
        {
            if(_socket == null || _flag == -999)
            {
                Log.WriteTextLog("与socket设备通讯异常：未检测到端口连接！");
                return;
            }
            // Text is encoded as ASCII, so non-ASCII characters go out as '?'.
            _socket.Send(Encoding.ASCII.GetBytes(txt));
        }

        public virtual string Read()
        {
            string txt = "";
            int available = 0;
            int size = 0;
            int delta = 0;
            byte[] recBuffer = new byte[SocketBytesCount];
            try
            {
                while (_socket != null && _flag != -999)
                {

                    available = _socket.Available;//缓冲区中的数据数即available，若available>0，进行读取，否则等待

                    if (available > 0)
                    {
                        try
                        {
                            // Once more than 250 bytes are held, the next receive writes from the
                            // buffer's start again. Only the later part of a longer reply then
                            // remains.
                            if (size > 250)
                            {
                                size = 0;
                            }
                            size += _socket.Receive(recBuffer, size, SocketBytesCount - size, SocketFlags.None);
                            // After each receive, the whole gathered text is decoded as UTF-8 and
                            // trimmed.
                            txt = Encoding.UTF8.GetString(recBuffer, 0, size);
                            txt = txt.Trim(); //trim()去除字符串头尾空格
                            // The reply is complete once no more of it arrives within 100 ms, so a
                            // reply split across packets is read whole.
                            Thread.Sleep(100);
                            if (_socket.Available == 0)
                            {
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }

                    }
                    else
                    {
                        Thread.Sleep(100);
                        // Example: with the default 3000 ms, 31 empty waits (3100 ms) pass before
                        // Read gives up.
                        delta += 100;
                        // Waiting ends after the read delay with no reply, giving an empty text.
                        if (delta > _readDelay)
                        {
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // On error, the text gathered so far, possibly empty, is returned instead of
                // throwing.
                Log.WriteTextLog("读取Socket返回异常：Message="+ ex.Message+ "\r\nStackTrace=" + ex.StackTrace + "\r\nSource=" + ex.Source);
                return txt;
            }
            return txt;
        }

    }
}
