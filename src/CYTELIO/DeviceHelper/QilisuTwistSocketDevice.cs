using CYTELIO.Common;
using CYTELIO.Func.FreesqlDB;
using System;
using System.Linq;
using System.Threading;

namespace CYTELIO.DeviceHelper
{
    public class QilisuTwistSocketDevice : SocketDeviceMain
    {
		private string lastKey = "";
		/// <summary>
		/// The default read delay is 3000 ms, the same default the base class uses.
		/// </summary>
		public QilisuTwistSocketDevice(string name, string ip, int port, int readDelay = 3000) : base(name, ip, port, readDelay)
		{

		}
		public override void Init()
		{
			base.Init();
			// Enabling immediately starts the polling loop without waiting for a scan.
			SetOn();
		}

		public override void Do()
		{
			ClearCache();
            try
            {
				string[] temp = new string[2];
				string content = Read();
				// Fields are positional; the lengths and indexes below assume the tester's fixed
				// record layout.
				string[] arrayValues = content.Split(',');
				//判断数据数量，主要过滤掉 PASS相关数值，不进判断 暂定为大于26
				if (arrayValues.Length > 26)
				{
					//拼接完整数组：{DATA100 序列号 工位号（如001) 温度 重力 主轴直径 扭矩峰值(N.m) 角度峰值(rad) 判定结果，扭转时间 自紧值，自紧转角 最大转速（rpm),到达转角时间ms，到达峰值角度时间ms,到达平台时间ms。最终判断结果
					if (arrayValues[0].ToUpper().StartsWith("{DATA100"))
					{
						// A repeated serial at index 23 is skipped so the same result is not
						// published twice.
						if (arrayValues[25].Trim().StartsWith("OK") && lastKey != arrayValues[23])
						{
							lastKey = arrayValues[23];
							//扭矩峰值
							string torsion = arrayValues[19];
							//角度峰值
							string angle = Math.Round(decimal.Parse(arrayValues[22]) * 360, 4).ToString();
							temp[0] = "Torsion";
							temp[1] = torsion;
							DelegateHelper.Instance.OnEventUpdateTestValue(temp);
							temp[0] = "Angle";
							temp[1] = angle;
							DelegateHelper.Instance.OnEventUpdateTestValue(temp);
							temp[0] = "Results";
							temp[1] = "OK";
							DelegateHelper.Instance.OnEventUpdateTestValue(temp);

							//读取值后回复"{CMD100,程序地址，序列号，工位号（1，2，3）""拧紧模式(1到5),转速Speed (rpm),目标扭矩Torque(N.m)    ,(max)终止扭矩，Theta (rad)，温度补偿角度(rad)，实时扭矩补偿，1 ，1}
							string strSend = "CMD100," + string.Join(",", arrayValues.Skip(1).Take(8))+ ",0,1";
							Send("{"+ strSend + "}");
						}
					}
				}
				// Start's loop calls Do again while the device stays on.
				System.Threading.Thread.Sleep(100);
			}
            catch (Exception ex)
            {
				// Any failure reconnects, which starts another reader thread; the abort of a closed device does not.
				if (_flag != -999)
				{
					Init();
				}
				Log.WriteTextLog("测试异常，详情：" + ex.ToString());
			}
		}
	}
}
