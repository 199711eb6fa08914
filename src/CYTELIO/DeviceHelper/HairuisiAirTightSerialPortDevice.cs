/*
 * Drives an air-tightness tester over a serial port as a polled state machine kept in
 * HairuisiFlag. A one-second timer sends the request frame for the current flag value.
 * DataReceived parses the reply to that request and moves the flag on, so each step waits for its
 * answer before the next request goes out. A scan-end event arms a test at flag 9. The replies
 * then walk the flag through 3, 4, 2, 1 and back to 0, and leak, pressure and result are published
 * through OnEventUpdateTestValue. The timer thread and the serial receive thread share the flag
 * without a lock.
 */
using CYTELIO.Common;
using CYTELIO.Func.FreesqlDB;
using CYTELIO.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace CYTELIO.DeviceHelper
{
    /// <summary>
    /// 海瑞思气闭测试类
    /// </summary>
    public class HairuisiAirTightSerialPortDevice : SerialPortDeviceMain
    {
        /// <summary>
        /// 处理步骤状态值
        /// </summary>
        private int HairuisiFlag = -1;
        /// <summary>
        /// 漏气单位
        /// </summary>
        private string LeakUnit = "";
        /// <summary>
        /// 压力单位
        /// </summary>
        private string PressUnit = "";
        /// <summary>
        /// 测试结果
        /// </summary>
        private string Results = "";
        /// <summary>
        /// 压力
        /// </summary>
        private string PressValue = "";
        /// <summary>
        /// 漏气
        /// </summary>
        private string LeadValue = "";

        /// <summary>
        /// 计时器
        /// </summary>
        private Timer HairuisiTimer = new Timer();


        /// <summary>
        /// Dictionary entries that GetAirTightEnum searches by Name to turn an error stage number
        /// into result text. The list is filled once, in the constructor.
        /// </summary>
        private List<SYS_DIC> list_sys_dic_air_tight = new List<SYS_DIC>();
        /// <summary>
        /// Defaults to 115200 baud, unlike the base class's 9600. SetOn stays subscribed to the
        /// scan-end event until Close removes it.
        /// </summary>
        public HairuisiAirTightSerialPortDevice(string name, string portName, int baudRate = 115200, string parity = "None", int dataBits = 8, double stopBits = 1, int readTimeout = -1)
            : base(name, portName, baudRate, parity, dataBits, stopBits, readTimeout)
        {
            list_sys_dic_air_tight = CacheHelper.GetDic("HairuisiAirTestResult");
            DelegateHelper.Instance.EventScanEnd += SetOn;
        }


        public override void Open()
        {
            base.Open();


            // Each tick calls DataSend, which writes at most one frame chosen by the flag. While
            // the flag is 0 or -1 nothing is sent.
            HairuisiTimer.Elapsed += (ojb, eve) => { HairuisiAirTightSerialPort_DataSend(); };
            HairuisiTimer.Interval = 1000;
            HairuisiTimer.Start();

            // Setting 0 after the port is open lets DataReceived start handling input. Before this
            // the flag is -1, and replies are left unread in the port.
            HairuisiFlag = 0;

        }

        public override void Close()
        {

            // Scan events and polling stop before the port closes. The timer is disposed and the
            // base class drops the port, so Open after this would find no port.
            DelegateHelper.Instance.EventScanEnd -= SetOn; HairuisiTimer.Stop();
            HairuisiTimer.Dispose();

            base.Close();
        }

        public void SetOn()
        {
            // Arms a test whatever step was running. With flag 9, each timer tick resends the
            // start frame until its echo arrives.
            HairuisiFlag = 9;
        }

        public override void DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // Before Open the flag is -1; returning here skips the read entirely.
                if (HairuisiFlag == -1)
                {
                    return;
                }
                // Gives the rest of the reply time to arrive, so one Read gets the whole frame.
                System.Threading.Thread.Sleep(50);
                string[] temp = new string[2];
                string readTxt = null;


                int n = _serialPort.BytesToRead;
                // A fresh buffer for each reply, so any tail not filled by Read stays zero. The
                // fixed byte offsets below read from the frame's start.
                byte[] buf = new byte[_serialPort.ReadBufferSize];
                _serialPort.Read(buf, 0, buf.Length);
                readTxt = GenericHelp.ParseString(buf, buf.Length);
                Log.WriteTextLog("接受数据：" + readTxt);
                //测试开始的回复
                if (ByteArraysEqual(buf.Take(8).ToArray(), HexStrTobyte("01 05 00 00 FF 00 8C 3A")))
                {
                    // In any flag state, a reply whose first 8 bytes equal the start frame counts
                    // as confirmation. Flag 3 then makes the timer poll the test stage.
                    Log.WriteTextLog("气密测试开始成功");
                    HairuisiFlag = 3;
                    return;
                }
                #region 气密开始后读取压力等相关
                // Flag 4 reply: the bytes at 5–6 and 3–4 are kept as four hex digits each, e.g. 00
                // 01 becomes "0001". These codes decide the scaling used for the flag 1 and flag 2
                // replies.
                if (HairuisiFlag == 4)
                {

                    //漏气单位
                    LeakUnit = buf[5].ToString("X2") + buf[6].ToString("X2");
                    //压力单位
                    PressUnit = buf[3].ToString("X2") + buf[4].ToString("X2");
                    HairuisiFlag = 2;
                    return;
                }
                #endregion
                // Flag 3 reply. Stage 5 records OK, and stages 10–19 record dictionary text; both
                // move the flag to 4. Stage 30 drops to 0. Any other stage, such as 6–9, returns
                // with the flag still 3, so the next tick polls again.
                if (HairuisiFlag == 3)
                {
                    // The stage is the register's low byte, so 0x05 reads as 5 and 0x10 as 16.
                    int true_flag = buf[4];
                    //测试阶段：5=合格，6，7，8，9=测试中，10，11，12，13，14，15，16，17，18，19=错误阶段。
                    if (true_flag == 5)
                    {
                        Results = "OK";
                        HairuisiFlag = 4;
                    }
                    else if (true_flag > 9 && true_flag < 20)
                    {
                        // The stage number is looked up as text: stage 12 looks for an entry named
                        // "12".
                        Results = GetAirTightEnum(true_flag.ToString());
                        HairuisiFlag = 4;
                    }
                    //终止测试
                    else if (true_flag == 30)
                    {
                        // An aborted test publishes nothing, and the flag stays 0 until the next
                        // scan-end event.
                        HairuisiFlag = 0;
                        GenericHelp.msgbox("测试被终止！");
                        return;
                    }
                    return;
                }

                // Flag 2 reply: the 32-bit value takes bytes 5–6 as its high word and bytes 3–4 as
                // its low word. Example: bytes 3–6 = 00 10 00 01 give "00010010", i.e. 65552. That
                // shows as 65.552KPA with unit 0001 or 65552PA with unit 0000. Eight hex digits
                // with the top bit set parse as a negative int.
                if (HairuisiFlag == 2)
                {
                    //压力
                    string resultStrPress = buf[5].ToString("X2") + buf[6].ToString("X2") + buf[3].ToString("X2") + buf[4].ToString("X2");
                    //把16进制数换算为10进制
                    int resultIntPress = int.Parse(resultStrPress, System.Globalization.NumberStyles.HexNumber);

                    // A unit code other than 0001 or 0000 leaves PressValue at the previous test's
                    // text, which is empty before the first test.
                    if (PressUnit == "0001")
                    {
                        PressValue = (Math.Round(resultIntPress / 1000.0, 3)).ToString() + "KPA";
                    }
                    else if (PressUnit == "0000")
                    {
                        PressValue = resultIntPress.ToString() + "PA";
                    }
                    HairuisiFlag = 1;
                    return;
                }
                // Flag 1 reply: same word order as above. Both unit codes divide by 10, e.g. 1234
                // becomes 123.4PA/S for 0001 or 123.4PA for 0000. Any other code keeps the
                // previous LeadValue.
                if (HairuisiFlag == 1)
                {
                    //漏气
                    string resultStrLead = buf[5].ToString("X2") + buf[6].ToString("X2") + buf[3].ToString("X2") + buf[4].ToString("X2");
                    //把16进制数换算为10进制
                    int resultIntLead = int.Parse(resultStrLead, System.Globalization.NumberStyles.HexNumber);
                    //Leak value计算 转换单位
                    if (LeakUnit == "0001")
                    {
                        LeadValue = (Math.Round(resultIntLead / 10.0, 3)).ToString() + "PA/S";
                    }
                    else if (LeakUnit == "0000")
                    {
                        LeadValue = (Math.Round(resultIntLead / 10.0, 3)).ToString() + "PA";
                    }
                    // Flag 0 is set before publishing, so the cycle counts as finished even if a
                    // subscriber throws into the catch below.
                    HairuisiFlag = 0;

                    // One array is reused for all three updates and overwritten after each call. A
                    // subscriber that keeps the values must copy them during the call.
                    temp[0] = "Leak";
                    temp[1] = LeadValue;
                    System.Threading.Thread.Sleep(50);
                    DelegateHelper.Instance.OnEventUpdateTestValue(temp);
                    temp[0] = "Pressure";
                    temp[1] = PressValue;
                    System.Threading.Thread.Sleep(50);
                    DelegateHelper.Instance.OnEventUpdateTestValue(temp);
                    temp[0] = "Results";
                    temp[1] = Results;
                    System.Threading.Thread.Sleep(50);
                    DelegateHelper.Instance.OnEventUpdateTestValue(temp);

                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the flag stays where it was, so the next tick repeats the
                // current step's request.
                Log.ExceptionTips(ex);
            }

        }



        /// <summary>
        /// Runs on the timer thread once a second. It writes the request frame for flags 9, 1, 2, 3
        /// or 4 and nothing for 0 or -1. A frame is resent on every tick until a reply moves the
        /// flag on.
        /// </summary>
        private void HairuisiAirTightSerialPort_DataSend()
        {
            //启动气密

            if (HairuisiFlag == 9)
            {
                // This frame is also what DataReceived compares the first 8 reply bytes against to
                // detect the echo.
                byte[] temp = HexStrTobyte("01 05 00 00 FF 00 8C 3A");
                _serialPort.Write(temp, 0, temp.Length);
                System.Threading.Thread.Sleep(100);
            }
            //读取压力
            else if (HairuisiFlag == 1)
            {
                byte[] temp = HexStrTobyte("01 03 16 90 00 02 C0 6E");
                _serialPort.Write(temp, 0, temp.Length);
                System.Threading.Thread.Sleep(50);
            }
            //读漏气值
            else if (HairuisiFlag == 2)
            {
                byte[] temp = HexStrTobyte("01 03 16 DC 00 02 01 B9");
                _serialPort.Write(temp, 0, temp.Length);
                System.Threading.Thread.Sleep(50);
            }
            //读测试是否完成
            else if (HairuisiFlag == 3)
            {
                byte[] temp = HexStrTobyte("01 03 00 0C 00 01 44 09");
                _serialPort.Write(temp, 0, temp.Length);
                System.Threading.Thread.Sleep(50);
            }
            //气密测试完成后读取漏气单位
            else if (HairuisiFlag == 4)
            {
                byte[] temp = HexStrTobyte("01 03 00 96 00 02 24 27");
                _serialPort.Write(temp, 0, temp.Length);
                System.Threading.Thread.Sleep(50);
            }
        }
        /// <summary>
        /// Linear search by Name, where the first match wins if names repeat. With no match, an
        /// empty string is returned, and that empty string is published as the result.
        /// </summary>
        private string GetAirTightEnum(string name)
        {
            SYS_DIC sYS_DIC = list_sys_dic_air_tight.Where(a => a.Name == name).FirstOrDefault();
            if (sYS_DIC == null)
            {
                return "";
            }
            else
            {
                return sYS_DIC.Value;
            }
        }

    }
}
