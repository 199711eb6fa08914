/*
 * Appends timestamped text entries to a daily file inside a year-and-month subfolder of the
 * LogPath setting. ExceptionTips logs an exception's message, stack trace, target site and source,
 * and may also show the message to the user. The catch block of WriteTextLog repeats the same
 * steps, so an error raised there escapes to the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace CYTELIO
{
    /// <summary>
    /// 日志记录类
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// 记录日志
        /// </summary>
        public static void WriteTextLog(string strMessage)
        {
            //日志文件夹路径+年月文件夹名   
            try
            {
                // LogPath is prepended with no separator added, so the month folder sits inside it
                // only when the setting ends with one. The month is not zero-padded, so the folder
                // name is the year followed by 1 to 12.
                string path = GenericHelp.get_cfg_value("LogPath");
                DateTime now = DateTime.Now;
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                path = GenericHelp.get_cfg_value("LogPath") + $"{now.Year}{now.Month}{Path.DirectorySeparatorChar}";
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                string str = path + now.ToString("yyyy-MM-dd") + ".txt";   //当前txt的文件名
                StringBuilder stringBuilder = new StringBuilder();
                // WriteLine adds another line break after this "\r\n", so entries are separated by
                // a blank line.
                stringBuilder.Append("Time:" + now.ToString() + ":"+ now.Millisecond.ToString() + ";Message: " + strMessage + "\r\n");
                StreamWriter streamWriter;
                // File.AppendText would also create a missing file; either branch yields a writer
                // positioned at the end of the file.
                if (!File.Exists(str))
                {
                    //判断是否存在

                    streamWriter = File.CreateText(str);

                }
                else
                {
                    //如何已存在则可继续写txt

                    streamWriter = File.AppendText(str);

                }
                using (streamWriter) streamWriter.WriteLine(stringBuilder.ToString());
            }
            catch (Exception ex)
            {

                // Same steps as above; an exception thrown here is not caught and reaches the
                // caller.
                DateTime now = DateTime.Now;
                string path = GenericHelp.get_cfg_value("LogPath");
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                path = GenericHelp.get_cfg_value("LogPath") + $"{now.Year}{now.Month}{Path.DirectorySeparatorChar}";
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                string str = path + now.ToString("yyyy-MM-dd") + ".txt";   //当前txt的文件名
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("Time:" + now.ToString() + ":" + now.Millisecond.ToString() + ";Message: " + strMessage + "\r\n");
                StreamWriter streamWriter;
                if (!File.Exists(str))
                {
                    //判断是否存在

                    streamWriter = File.CreateText(str);

                }
                else
                {
                    //如何已存在则可继续写txt

                    streamWriter = File.AppendText(str);

                }
                using (streamWriter) streamWriter.WriteLine(stringBuilder.ToString());
            }

        }
        /// <summary>
        /// 类型为空或0表示弹窗提示
        /// 类型为1仅写入日志
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="Types"></param>
        public static void ExceptionTips(Exception ex, int Types = 0)
        {
            // Any Types other than 0 only logs; 0 also passes ex.Message to
            // MessageBoxBingLing.Show.
            WriteTextLog("Message:" + ex.Message + ";\r\nStackTrace:" + ex.StackTrace + ";\r\nTargetSite" + ex.TargetSite + ";\r\nSource" + ex.Source);
            if (Types == 0) MessageBoxBingLing.Show(ex.Message);
        }
    }

}
