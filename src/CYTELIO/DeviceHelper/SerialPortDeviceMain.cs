/*
 * Base class for serial devices. The constructor builds a SerialPort from plain parameters and
 * routes its DataReceived event to an overridable handler, which subclasses replace to parse
 * replies. Open and Close manage the port, and on Mono a polling thread calls the handler in place
 * of the event. Two protected helpers turn spaced hex text into bytes and compare byte arrays.
 */
using System;
using System.IO.Ports;

namespace CYTELIO.DeviceHelper
{
    public class SerialPortDeviceMain
    {
        protected SerialPort _serialPort = null;
        protected string _deviceName = "";

        public SerialPortDeviceMain(string name, string portName, int baudRate = 9600, string parity="None", int dataBits=8, double stopBits=1, int readTimeout= -1)
        {
            _deviceName = name;

            _serialPort = new SerialPort();

            _serialPort.PortName = portName;
            _serialPort.BaudRate = baudRate;
            // Parity text is matched case-insensitively, and unrecognised text falls back to None
            // rather than failing.
            switch (parity.ToUpper())
            {
                case "SPACE":
                    _serialPort.Parity = Parity.Space;
                    break;
                case "EVEN":
                    _serialPort.Parity = Parity.Even;
                    break;
                case "ODD":
                    _serialPort.Parity = Parity.Odd;
                    break;
                case "MARK":
                    _serialPort.Parity = Parity.Mark;
                    break;
                case "NONE":
                    _serialPort.Parity = Parity.None;
                    break;
                default:
                    _serialPort.Parity = Parity.None;
                    break;
            }
            // Stop bits are matched by exact double value; anything other than 1.5 or 2 becomes
            // One, 0 included, as SerialPort refuses None.
            switch (stopBits)
            {
                case 0:
                    _serialPort.StopBits = StopBits.One;
                    break;
                case 1:
                    _serialPort.StopBits = StopBits.One;
                    break;
                case 2:
                    _serialPort.StopBits = StopBits.Two;
                    break;
                case 1.5:
                    _serialPort.StopBits = StopBits.OnePointFive;
                    break;
                default:
                    _serialPort.StopBits = StopBits.One;
                    break;
            }
            // Data bits and timeout go straight to SerialPort, which throws for values it doesn't
            // accept. The default -1 makes reads wait without limit.
            _serialPort.DataBits = dataBits;
            _serialPort.ReadTimeout = readTimeout;
            // Bound to the virtual method, so a subclass's override receives the events.
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceived);
        }

        public virtual void Open()
        {
            // An already open port is skipped, so the Mono polling thread isn't started twice.
            if (!_serialPort.IsOpen)
            {
                _serialPort.Open();
                PollOnMono(_serialPort, DataReceived);
            }
        }

        /// <summary>
        /// Mono 的 SerialPort 从不触发 DataReceived：在 Mono 上轮询 BytesToRead，有数据时调用同一个处理方法
        /// </summary>
        public static void PollOnMono(SerialPort port, SerialDataReceivedEventHandler received)
        {
            // Mono is detected by the presence of the Mono.Runtime type.
            if (Type.GetType("Mono.Runtime") == null)
            {
                return;
            }
            new System.Threading.Thread(() =>
            {
                // The loop ends when the port closes. An exception, such as from a port closed
                // between checks, ends the thread silently.
                try
                {
                    while (port.IsOpen)
                    {
                        if (port.BytesToRead > 0)
                        {
                            // The handler gets null event arguments, so overrides must not rely on
                            // e. A handler that leaves the bytes unread is called again every 20
                            // ms.
                            received(port, null);
                        }
                        System.Threading.Thread.Sleep(20);
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        
        public virtual void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

        }

        public virtual void Close()
        {
            if(_serialPort.IsOpen)
            {
                // A new delegate for the same instance and method compares equal, so this removes
                // the handler added in the constructor.
                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(DataReceived);
                _serialPort.Close();
                // The port is dropped, so this object cannot be opened again. A port that was
                // never opened is kept as it was.
                _serialPort = null;
            }
        }

        #region HEX字符串转Byte数组
        /// <summary>
        /// HEX字符串转Byte数组
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        protected byte[] HexStrTobyte(string hexString)
        {
            // Spaces are removed first. An odd digit count gets a padding space so the last byte
            // comes from one digit, e.g. "ABC" gives 0xAB and 0x0C. Non-hex characters make
            // Convert.ToByte throw.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            //返回字符存在的字符数组
            byte[] returnBytes = new byte[hexString.Length / 2];
            //遍历整个字符串
            for (int i = 0; i < returnBytes.Length; i++)
                //从字符串里提取2个字符 转16进制
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            return returnBytes;
        }

        #endregion

        #region 判断两个数组是否相等
        /// <summary>
        /// 判断两个数组是否相等
        /// </summary>
        /// <param name="b1"></param>
        /// <param name="b2"></param>
        /// <returns></returns>
        protected bool ByteArraysEqual(byte[] b1, byte[] b2)
        {
            // The same reference, including both null, counts as equal, and a single null does
            // not. Otherwise the lengths and then each byte must match.
            if (b1 == b2) return true;
            if (b1 == null || b2 == null) return false;
            if (b1.Length != b2.Length) return false;
            for (int i = 0; i < b1.Length; i++)
            {
                if (b1[i] != b2[i]) return false;
            }
            return true;
        }

        #endregion


    }
}
