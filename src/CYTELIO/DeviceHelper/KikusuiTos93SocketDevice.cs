/*
 * Runs a test on a TCP instrument each time a scan-end event arms it. Do sends a fixed command
 * sequence, waits, queries the result and publishes current, resistance and voltage through
 * OnEventUpdateTestValue. The base class's reader thread calls Do. Do resets the flag to idle
 * first, so each scan triggers a single run.
 */
using CYTELIO.Common;
using CYTELIO.Func.FreesqlDB;
using System;
using System.Linq;

namespace CYTELIO.DeviceHelper
{
    public class KikusuiTos93SocketDevice : SocketDeviceMain
    {
        /// <summary>
        /// Static, so all instances share one delay, and the last constructed instance's value
        /// applies.
        /// </summary>
        protected static int _bussnessDelaty = 0;

        
        
        /// <summary>
        /// readDelay sets how long Read waits for a reply. SetOn stays subscribed to the scan-end
        /// event until Close.
        /// </summary>
        public KikusuiTos93SocketDevice(string name, string ip, int port, int bussnessDelaty=0, int readDelay = 3000) : base(name, ip, port, readDelay)
        {
            _bussnessDelaty = bussnessDelaty;

            //创建对象并订阅事件
            DelegateHelper.Instance.EventScanEnd += SetOn;
        }

        public override bool Close()
        {
            //取消订阅
            DelegateHelper.Instance.EventScanEnd -= SetOn;
            return base.Close();
        }

        public override void Do()
        {
            // Back to idle before the work, so the loop won't call Do again until the next SetOn,
            // even if this run fails.
            _flag = 1;
            ClearCache();
            try
            {
                string cmd1= "SYST:COMM:RLST REM \r\n";
                Send(cmd1);
                string cmd2 = "RES:FORM VOLT,CURR,RES,JUDG\r\n";
                Send(cmd2);
                string cmd3 = "INIT:TEST\r\n";
                Send(cmd3);
                string cmd4 = "SYST:COMM:RLST LOC \r\n";
                Send(cmd4);
                // Waits the configured delay before asking for results; with the default of 0 the
                // query follows at once.
                System.Threading.Thread.Sleep(_bussnessDelaty);
                string cmd5 = "RES?\r\n";
                Send(cmd5);
                string resTxt = Read();
                string[] resTxtList = resTxt.Split(',');
                // The reply must split into exactly four comma fields, read in the order the
                // format command lists them. Example: "1.23456,0.5,2.00004,x" gives voltage
                // 1.2346, current 0.5 and resistance 2. The fourth field is not published.
                if (resTxtList.Count() == 4)
                {
                    double voltage = Math.Round(double.Parse(resTxtList[0]), 4);
                    double current = double.Parse(resTxtList[1]);
                    double resistance = Math.Round(double.Parse(resTxtList[2]), 4);
                    string status = resTxtList[3];
                    string[] temp = new string[2];
                    temp[0] = "Current";
                    temp[1] = current.ToString();
                    DelegateHelper.Instance.OnEventUpdateTestValue(temp);

                    temp[0] = "Resistance";
                    temp[1] = resistance.ToString();
                    DelegateHelper.Instance.OnEventUpdateTestValue(temp);

                    temp[0] = "Voltage";
                    temp[1] = voltage.ToString();
                    DelegateHelper.Instance.OnEventUpdateTestValue(temp);

                }
                else
                {
                    Log.WriteTextLog("返回结果解析异常：" + resTxt);
                }

            }
            catch (Exception ex)
            {
                // A failure reconnects through Init, which leaves the flag idle. The test is not
                // rerun until the next SetOn.
                Init();
                Log.WriteTextLog("测试异常，详情：" + ex.ToString());
            }

        }
    }
}
