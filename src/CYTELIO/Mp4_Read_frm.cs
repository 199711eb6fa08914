/*
 * Lets the user pick an .mp4 file and upload it, recording each successful upload as a row in the
 * sop_file_main table. The wired path runs through two buttons. btnSelect_Click puts the chosen
 * path into txtFilePath. btn_upload_Click then sends that file through FTPHelper under a date
 * folder with a timestamp name, inserts the metadata, and on success raises myRefresh and closes
 * the form. Main and DosCopyImage are other routes: one joins a shared folder with connectState,
 * the other uses a direct File.Copy. The static Transport helpers copy whole files between paths
 * by stream.
 */
using Microsoft.CSharp;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using SplitContainer = System.Windows.Forms.SplitContainer;

namespace CYTELIO
{
    public partial class Mp4_Read_frm : _public_Form
    {
        /// <summary>
        /// Raised after a row is inserted so the opening form can reload its list. It is invoked
        /// without a null check, so a handler must be attached before an upload succeeds.
        /// </summary>
        public delegate void Refresh();
        public event Refresh myRefresh;
        /// <summary>
        /// Built with the table name sop_file_main. btn_upload_Click and DosCopyImage both add
        /// their rows through its insert_db.
        /// </summary>
        PublicModelTables sop_file_main = new PublicModelTables("sop_file_main");

        public Mp4_Read_frm()
        {
            InitializeComponent();
        }

        //iis服务器上的图片存储路径(需提前创建imgupload文件夹)
        private const string IISPATH = @"\\203.0.113.16\uploadImages\wwwroot\image\";
        //图片属性信息存储到表sop_file_main（需提前创建表）

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Any exception from the dialog or the file check is swallowed, leaving txtFilePath
            // unchanged.
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Title = "选择要上传的图片";
                openFileDialog1.Filter = "*.mp4,|*.mp4;";
                DialogResult dr = openFileDialog1.ShowDialog();
                // Cancelling leaves FileName empty, so File.Exists is false and the message shows
                // before the dialog result is ever checked.
                if (!File.Exists(openFileDialog1.FileName))
                {
                    GenericHelp.msgbox("照片为空，请选择图片");
                    return;
                }
                if (dr == DialogResult.OK)
                {
                    txtFilePath.Text = openFileDialog1.FileName;
                    string name = txtFilePath.Text;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Selects a file and joins the shared folder through connectState. When that returns true,
        /// it copies the file into the share as 4.txt, then copies the share's 2.txt back to
        /// C:\Test2.txt. connectState throws instead of returning false, and nothing here catches,
        /// so a failed connection reaches the caller rather than the failure message.
        /// </summary>
        public void Main()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "选择要上传的图片";
            openFileDialog1.Filter = "*.mp4,|*.mp4;";
            DialogResult dr = openFileDialog1.ShowDialog();
            if (!File.Exists(openFileDialog1.FileName))
            {
                GenericHelp.msgbox("照片为空，请选择图片");
                return;
            }
            {
                if (dr == DialogResult.OK)
                {
                    txtFilePath.Text = openFileDialog1.FileName;
                    string name = txtFilePath.Text;
                }
                bool connectMySQL = connectState(@"\\IP\uploadImages", "登录名称", "登录密码");
                {
                    if (connectMySQL)
                    {

                        // ToString on a DirectoryInfo returns the path it was built from. dstLocal
                        // therefore keeps the trailing backslash that Transport relies on when it
                        // appends the file name.
                        DirectoryInfo dtLocal = new DirectoryInfo(@"\\IP\uploadImages\");
                        string dstLocal = dtLocal.ToString();
                        //本地上传
                        Transport(txtFilePath.Text, dstLocal, "4.txt");
                        // Arguments follow TransportRemoteToLocal's order: the first path is
                        // written, and the second plus the file name is read.
                        TransportRemoteToLocal(@"C:\Test2.txt", dstLocal, "2.txt");


                    }

                    GenericHelp.msgbox(connectMySQL ? "上传成功!" : "上传失败!");
                }
            }
        }

        /// <summary>  
        /// 本地文件转移到本地  
        /// </summary>  
        /// <param name="src">当前本地的路径文件</param>  
        /// <param name="dst">移往文件夹路径,以‘\‘结尾</param>  
        /// <param name="fileName">文件名</param>  
        public static void Transport(string src, string dst, string fileName)//考去文件带后缀
        {
            //创建流对象读取源文件
            FileStream fs = new FileStream(src, FileMode.Open);
            //创建文件夹
            if (!Directory.Exists(dst))
            {
                Directory.CreateDirectory(dst);
            }
            //创建流对象创建目标文件
            dst += fileName;
            // dst must end with a separator, since the name is appended directly: "D:\out\" with
            // "a.mp4" gives "D:\out\a.mp4". An existing destination is left untouched, and only
            // the source stream is closed.
            if (!File.Exists(dst))
            {
                FileStream fsoutput = new FileStream(dst, FileMode.Create, FileAccess.Write);
                // The buffer is sized to the whole source, so the loop normally finishes in one
                // read. A 0-byte source gives an empty buffer, Read returns 0 at once, and an
                // empty destination file is created.
                byte[] bty = new byte[fs.Length];
                int r;
                while ((r = fs.Read(bty, 0, bty.Length)) > 0)
                {
                    fsoutput.Write(bty, 0, r);
                }
                fs.Flush();
                fs.Close();
                fsoutput.Flush();
                fsoutput.Close();
            }
            else
            {
                fs.Close();
            }
        }
        /// <summary>  
        /// 将远程文件拿到本地  
        /// </summary>  
        /// <param name="src">本地目标文件路径</param>  
        /// <param name="dst">远程文件夹路径</param>  
        /// <param name="fileName">文件名</param>

        public static void TransportRemoteToLocal(string src, string dst, string fileName)
        {
            //创建文件夹  
            if (!Directory.Exists(dst))
            {
                // The folder created here is the one read from, since dst plus fileName is opened
                // as the source below.
                Directory.CreateDirectory(dst);
            }
            dst += fileName;
            //读取服务器上的文件
            FileStream fs = new FileStream(dst, FileMode.Open);
            //创建流对象创建目标文件  
            FileStream fsoutput = new FileStream(src, FileMode.Create);
            // Uses the same whole-file buffer as Transport. The file at src was opened with
            // FileMode.Create, so any existing content there is replaced.
            byte[] bty = new byte[fs.Length];
            int r;
            while ((r = fs.Read(bty, 0, bty.Length)) > 0)
            {
                fsoutput.Write(bty, 0, r);
            }
            fs.Flush();
            fs.Close();
            fsoutput.Flush();
            fsoutput.Close();
        }

        /// <summary>
        /// 连接共享文件夹
        /// </summary>
        /// <param name="path">文件夹路径</param>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <returns>成功，返回true，否则返回false</returns>
        public static bool connectState(string path, string userName, string passWord)
        {
            // Runs net use for the share and judges the outcome only by standard error. Empty
            // output means success, and any text is thrown as an exception, so the method either
            // returns true or throws.
            bool Flag = false;
            Process proc = new Process();
            try
            {
                proc.StartInfo.FileName = "net.exe";
                // Every value is quoted: path P, password W and user U give the arguments use "P"
                // "W" /user:"U".
                proc.StartInfo.Arguments = "use " + QuoteArgument(path) + " " + QuoteArgument(passWord) + " /user:" + QuoteArgument(userName);
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardInput = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();

                // Polls once a second until net.exe exits; standard error is read only after that.
                while (!proc.HasExited)
                {
                    proc.WaitForExit(1000);
                }

                string errormsg = proc.StandardError.ReadToEnd();
                proc.StandardError.Close();
                if (String.IsNullOrEmpty(errormsg))
                {
                    Flag = true;
                }

                else
                {
                    throw new Exception(errormsg);
                }
            }

            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs both on success and when the error is rethrown, releasing the process.
                proc.Close();
                proc.Dispose();
            }
            return Flag;
        }

        private static string QuoteArgument(string value)
        {
            // Wraps the value in double quotes and backslash-escapes any inner quote. Null becomes
            // "", so the argument slot is never missing. For example, ab"c becomes "ab\"c".
            return "\"" + (value ?? "").Replace("\"", "\\\"") + "\"";
        }


        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileNamePath">文件名</param>
        /// <param name="urlPath">上传路径</param>
        /// <param name="User">用户</param>
        /// <param name="Pwd">密码</param>
        /// <param name="islog">异常记录（1记录/2）</param>
        /// <returns>返回上传状态</returns>
        public bool UpLoadFile2(string fileNamePath, string urlPath, string User, string Pwd, int islog)
        {
            // Builds the target by appending the source's name after its last backslash to
            // urlPath, adding a backslash if one is missing. For example, "C:\v\a.mp4" with "up"
            // gives "up\a.mp4". The whole file is read into memory and written through
            // WebClient.OpenWrite with credentials in the domain "Domain". True means the write
            // completed on a writable stream.
            bool Flag = false;
            string path = fileNamePath.Substring(fileNamePath.LastIndexOf(@"\") + 1);
            if (!urlPath.EndsWith(@"\")) urlPath += @"\";
            urlPath += path;
            WebClient client = new WebClient();
            NetworkCredential nc = new NetworkCredential(User, Pwd, "Domain");
            client.Credentials = nc;
            FileStream fs = new FileStream(fileNamePath, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            Stream stream = null;
            byte[] postArray;
            try
            {
                postArray = r.ReadBytes((int)fs.Length);
                stream = client.OpenWrite(urlPath);
                if (stream.CanWrite)
                {
                    stream.Write(postArray, 0, postArray.Length);  //开始上传
                    Flag = true;
                }
                else
                {
                    Flag = false;
                }
                stream.Close();
                return Flag;
            }
            catch (Exception ex)
            {
                // Any failure returns false. The upload stream is closed here only when islog is
                // positive. The finally below still closes the reader, which closes its file, and
                // disposes the client.
                if (islog > 0)
                    if (stream != null)
                        stream.Close();
                return false;
            }
            finally
            {
                r.Close();
                client.Dispose();
            }
        }
        // FTP上传
        private void btn_upload_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only paths count as empty.
                if (txtFilePath.Text.Trim() == "")
                {
                    GenericHelp.msgbox("请选择文件!");
                    return;
                }
                // id has one-second resolution and names the remote file, so the relative path
                // takes the form yyyy-MM-dd\yyyyMMddHHmmss.mp4.
                string id = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                string dt = System.DateTime.Now.ToString("yyyy-MM-dd");
                string FilePath = txtFilePath.Text;//本地图片地址

                string PathNmae = dt + @"\" + id + ".mp4";
                FTPHelper fTPByteHelper = new FTPHelper("203.0.113.22", "FTP_USER", "FTP_PASSWORD", "2199");
                // The date folder name is passed to CheckDirectoryAndMakeMyWilson3 before
                // UploadFile is given a path inside that folder.
                fTPByteHelper.CheckDirectoryAndMakeMyWilson3(dt);
                bool flag = fTPByteHelper.UploadFile(FilePath, PathNmae);
                {
                    if (flag)
                    {
                        // Takes the text after the last slash or backslash and strips .jpg and
                        // .png. An .mp4 name keeps its extension, so D:\clips\a.mp4 stores a.mp4.
                        string file_name = FilePath.Substring(FilePath.LastIndexOfAny(new[] { '\\', '/' }) + 1).Replace(".jpg", "").Replace(".png", "");//截取滑杆（\）后面的值，不取后缀
                        Dictionary<string, string> pairs = new Dictionary<string, string>();
                        pairs.Add("factory_code", GenericHelp.FactoryCode);
                        pairs.Add("file_type", "mp4");
                        pairs.Add("file_name", file_name);
                        pairs.Add("file_id", id);
                        pairs.Add("is_del", "0");
                        // ImageUrl joins the helper's FTPCONSTR with the relative path; both parts
                        // are also stored separately in ftpUrl and PathNmae.
                        pairs.Add("ImageUrl", fTPByteHelper.FTPCONSTR + PathNmae);
                        pairs.Add("ftpUrl", fTPByteHelper.FTPCONSTR);
                        pairs.Add("PathNmae", PathNmae);
                        pairs.Add("staff", GenericHelp.UserName);
                        pairs.Add("GroupId", Guid.NewGuid().ToString());
                        int i = sop_file_main.insert_db(pairs);
                        // A result of 0 or less shows no message and leaves the form open.
                        if (i > 0)
                        {
                            GenericHelp.msgbox("上传成功!");
                            //调用刷新
                            myRefresh();
                            this.Close();
                        }
                    }
                    else
                    {
                        GenericHelp.msgbox("上传失败!");

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception shows the same failure message, whether it comes from FTPHelper,
                // insert_db or the refresh handler.
                GenericHelp.msgbox("上传失败!");
            }
        }

        /// <summary>
        /// Empty handler that the designer wires to Load.
        /// </summary>
        private void image_read_frm_Load(object sender, EventArgs e)
        {

        }
        // Copy图片到IIS服务器
        public void DosCopyImage()
        {
            // Copies the chosen file into IISPATH under a date folder, renamed to the timestamp
            // id. It then inserts a row with file_type image and the server path as ImageUrl. The
            // date folder is created before the dialog opens, so it exists even if the user
            // cancels.
            string id = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            string dt = System.DateTime.Now.ToString("yyyy-MM-dd");
            //copy图片到服务器上指定文件夹  
            string dirPath = "";
            string filePath = IISPATH + dt;
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "选择要上传的图片";
            openFileDialog1.Filter = "*.mp4,|*.mp4;";
            DialogResult dr = openFileDialog1.ShowDialog();

            if (!File.Exists(openFileDialog1.FileName))
            {
                GenericHelp.msgbox("视频为空，请选择视频");
                return;
            }
            if (dr == DialogResult.OK)
            {
                dirPath = openFileDialog1.FileName;
            }
            if (dirPath.Trim() == "")
            {
                GenericHelp.msgbox("请选择文件!");
                return;
            }
            string srcFile = dirPath;//本地图片地址
            // Joins the backslash-ended IISPATH and the date with a forward slash. The copied name
            // always ends in .mp4, whatever the source's name.
            string dstFile = IISPATH + dt + "/" + id + ".mp4";//服务器图片地址
                                                              //文件名称修改为当前时间
            try
            {
                // File.Copy without overwrite throws if dstFile exists, and the catch then reports
                // the failure.
                System.IO.File.Copy(srcFile, dstFile);
                // Unlike btn_upload_Click, only the last backslash is used to cut the name.
                string file_name = srcFile.Substring(srcFile.LastIndexOf("\\") + 1).Replace(".jpg", "").Replace(".png", "");//截取滑杆（\）后面的值，不取后缀
                Dictionary<string, string> pairs = new Dictionary<string, string>();
                pairs.Add("factory_code", GenericHelp.FactoryCode);
                pairs.Add("file_type", "image");
                pairs.Add("file_name", file_name);
                pairs.Add("file_id", id);
                pairs.Add("is_del", "0");
                pairs.Add("ImageUrl", dstFile);
                pairs.Add("staff", GenericHelp.UserName);

                int i = sop_file_main.insert_db(pairs);
                if (i > 0)
                {
                    GenericHelp.msgbox("上传成功!");
                    //调用刷新
                    myRefresh();
                    this.Close();
                }
                else
                {
                    GenericHelp.msgbox("上传失败!");
                }
            }
            catch (Exception ex)
            {
                GenericHelp.msgbox("上传失败!");
            }
        }
    }
}
