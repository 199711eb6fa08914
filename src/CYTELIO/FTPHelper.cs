/*
 * Wraps FTP operations on one server through FtpWebRequest: delete, download to disk, copy on the
 * server by downloading and re-uploading, upload from disk, directory listing and directory
 * creation. The constructor builds the base URI FTPCONSTR from the configured host and the port
 * argument and stores configured credentials. Most methods append a relative path to that base,
 * while DownloadFileFromFtp and the source side of CopyFileOnFtp take a full URI instead.
 * Directory checks run GetFilesDetailList → GetFileList → GetDirectoryList → DirectoryExist.
 * MakeDir and GetFileList share the reqFTP field, which Connect replaces on every call, and
 * transfers hold whole files in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace CYTELIO
{
	/// <summary>
	/// 我的FTPHelper类
	/// </summary>
	public class FTPHelper
	{
		/// <summary>
		/// Request most recently built by Connect; GetFileList and MakeDir configure and send it
		/// right after calling Connect, so each call overwrites whatever the previous one left
		/// here.
		/// </summary>
		private FtpWebRequest reqFTP;
		public string FTPCONSTR { get; set; }
		private string FTPUSERID { get; set; }
		private string FTPPASSWORD { get; set; }
		private string ftpIP { get; set; }
		private string ftpPort { get; set; }

		/// <summary>
		/// The ip, username and password arguments are overwritten by the SQLERVER_IP, nfsUserID
		/// and nfsPwd settings, so only port takes effect from the call.
		/// </summary>
		public FTPHelper(string ip = "192.168.22.222", string username = "imageUser", string password = "ftp_password", string port = "2199")
		{
			ip = GenericHelp.get_cfg_value("SQLERVER_IP");
			username = GenericHelp.get_cfg_value("nfsUserID");
			password = GenericHelp.get_cfg_value("nfsPwd");
			FTPCONSTR = string.Format("{0}://{1}:{2}/", "ftp", ip, port);
			FTPUSERID = username;
			FTPPASSWORD = password;
		}
		/// <summary>
		/// Sends DELE for FTPCONSTR + filePath and returns true once the server answers; any
		/// exception, whether a refusal, a bad URI or a lost connection, yields false with the
		/// error discarded.
		/// </summary>
		public bool DelTtpFile(string filePath)
		{
			string ftpServerIP = FTPCONSTR;
			string ftpUserName = FTPUSERID;
			string ftpPassword = FTPPASSWORD;
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServerIP + filePath);
			request.Method = "DELE"; // 设置为 DELE 方法
			request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);

			try
			{
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				response.Close();
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}
		}
		/// <summary>
		/// soucePath must be a complete ftp URI, while remoteFolderPath is relative to FTPCONSTR
		/// and names the target file itself, not a folder. The source is read fully into memory
		/// before the upload starts. Any failure prints the message and returns false.
		/// </summary>
		public bool CopyFileOnFtp(string soucePath, string remoteFolderPath)
		{
			string ftpServerIP = FTPCONSTR;
			string ftpUserName = FTPUSERID;
			string ftpPassword = FTPPASSWORD;
			try
			{
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(soucePath);
				request.Method = WebRequestMethods.Ftp.DownloadFile;
				request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				using (Stream responseStream = response.GetResponseStream())
				{
					FtpWebRequest uploadRequest = (FtpWebRequest)WebRequest.Create(ftpServerIP + remoteFolderPath);
					uploadRequest.Method = WebRequestMethods.Ftp.UploadFile;
					uploadRequest.Credentials = new NetworkCredential(ftpUserName, ftpPassword);

					byte[] fileContent = ToByteArray(responseStream);
					uploadRequest.ContentLength = fileContent.Length;

					using (Stream uploadStream = uploadRequest.GetRequestStream())
					{
						uploadStream.Write(fileContent, 0, fileContent.Length);
					}

					// GetResponse after the upload stream is closed waits for the server's
					// completion reply; an error reply throws and is reported as a failure by the
					// catch below.
					using (FtpWebResponse uploadResponse = (FtpWebResponse)uploadRequest.GetResponse())
					{
						Console.WriteLine("文件上传成功");
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("文件上传失败：" + ex.Message);
				return false;
			}
		}
		/// <summary>
		/// Reads until Read returns 0, copying each chunk into a MemoryStream; a 10000-byte source
		/// takes reads of 4096, 4096 and 1808 bytes plus a final read of 0. Shorter reads from
		/// network streams are handled the same way. The stream is left open.
		/// </summary>
		public static byte[] ToByteArray(Stream stream)
		{
			MemoryStream memoryStream = new MemoryStream();
			byte[] buffer = new byte[4096];
			int byteRead;
			while ((byteRead = stream.Read(buffer, 0, buffer.Length)) > 0)
			{
				memoryStream.Write(buffer, 0, byteRead);
			}
			return memoryStream.ToArray();
		}
		/// <summary>
		/// FTP下载文件到本地
		/// </summary>
		/// <param name="soucePath">远程文件路径（包括文件名）</param>
		/// <param name="localPath">本地保存文件的路径</param>
		public bool DownloadFileFromFtp(string soucePath, string localPath)
		{
			string ftpServerIP = FTPCONSTR;
			string ftpUserName = FTPUSERID;
			string ftpPassword = FTPPASSWORD;

			try
			{
				// soucePath is used as the whole URI; FTPCONSTR is not prepended here.
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(soucePath);
				request.Method = WebRequestMethods.Ftp.DownloadFile;
				request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);

				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				using (Stream responseStream = response.GetResponseStream())
				{
					// 将响应流保存到本地文件
					byte[] fileContents = ToByteArray(responseStream);
					// WriteAllBytes creates or overwrites localPath; if its directory is missing,
					// the exception is logged and false is returned.
					File.WriteAllBytes(localPath, fileContents);
				}
				return true;
			}
			catch (Exception ex)
			{
				Log.WriteTextLog("文件下载失败：" + ex.Message);
				return false;
			}
		}
		/// <summary>
		/// 上传文件到FTP服务器
		/// </summary>
		/// <param name="ftpServerUrl">FTP服务器地址</param>
		/// <param name="ftpUsername">FTP用户名</param>
		/// <param name="ftpPassword">FTP密码</param>
		/// <param name="localFilePath">本地文件路径</param>
		/// <param name="remoteFolderPath">FTP目录路径</param>
		private static bool UploadFileToFtp(string ftpServerUrl, string ftpUsername, string ftpPassword, string localFilePath, string remoteFolderPath)
		{
			try
			{
				// The target is ftpServerUrl + remoteFolderPath, so remoteFolderPath must include
				// the name of the file to create.
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServerUrl + remoteFolderPath);
				request.Method = WebRequestMethods.Ftp.UploadFile;
				request.Credentials = new NetworkCredential(ftpUsername, ftpPassword);



				// 打开本地文件流
				byte[] fileContent;
				// FileShare.ReadWrite lets the file be read while another process still has it
				// open for writing.
				using (FileStream fileStream = new FileStream(localFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					fileContent = new byte[fileStream.Length];
					// The long length is cast to int, so the read loop depends on the file size
					// fitting in an int.
					int fileSize = (int)fileStream.Length;  // 文件总大小
					int offset = 0;  // 当前读取位置
									 // 循环读取文件内容，直到读取完整个文件
					while (fileSize > 0)
					{
						// Read can return fewer bytes than requested, so offset and the remaining
						// count advance by the amount actually read; a return of 0 ends the loop,
						// leaving the rest of the buffer zero-filled.
						int readBytes = fileStream.Read(fileContent, offset, fileSize);
						if (readBytes == 0)
							break;  // 读取失败，退出循环

						offset += readBytes;
						fileSize -= readBytes;
					}
					fileSize = fileContent.Length;
				}

				// 设置请求的ContentLength属性
				request.ContentLength = fileContent.Length;
				// 写入文件内容到FTP请求流
				using (Stream requestStream = request.GetRequestStream())
				{
					requestStream.Write(fileContent, 0, fileContent.Length);
				}

				using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
				{
					Console.WriteLine("文件上传成功");
					return true;
				}
			}
			catch (Exception ex)
			{
				Log.WriteTextLog("文件上传失败：" + ex.Message);
				return false;
			}
		}
		/// <summary>
		/// path is the local file and name the remote file path under FTPCONSTR; the result is
		/// UploadFileToFtp's, which is false after logging on any failure.
		/// </summary>
		public bool UploadFile(string path, string name)
		{
			string ftpServerIP = FTPCONSTR;
			string ftpUserName = FTPUSERID;
			string ftpPassword = FTPPASSWORD;
			string filePath = path;
			string targetDirectory = name;
			return UploadFileToFtp(ftpServerIP, ftpUserName, ftpPassword, filePath, targetDirectory);
		}
		/// <summary>
		/// 在FTP服务器上创建文件夹
		/// </summary>
		/// <param name="ftpServerUrl">FTP服务器地址</param>
		/// <param name="ftpUsername">FTP用户名</param>
		/// <param name="ftpPassword">FTP密码</param>
		/// <param name="folderName">文件夹名称</param>
		private static void CreateFolder(string ftpServerUrl, string ftpUsername, string ftpPassword, string folderName)
		{
			try
			{
				// Sends MKD for ftpServerUrl + folderName. Any refusal or error is only printed,
				// so callers cannot tell whether the folder was created.
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServerUrl + folderName);
				request.Method = WebRequestMethods.Ftp.MakeDirectory;
				request.Credentials = new NetworkCredential(ftpUsername, ftpPassword);

				using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
				{
					Console.WriteLine("文件夹创建成功");
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("文件夹创建失败：" + ex.Message);
			}
		}
		/// <summary>
		/// Probes FTPCONSTR + destFilePath with NLST. Success means the folder exists, and a 550
		/// reply (ActionNotTakenFileUnavailable) leads to CreateFolder. Other WebExceptions are
		/// printed, and exceptions of other types propagate to the caller.
		/// </summary>
		public void CheckDirectoryAndMakeMyWilson3(string destFilePath)
		{
			string ftpServerUrl = FTPCONSTR;
			string ftpUsername = FTPUSERID;
			string ftpPassword = FTPPASSWORD;
			string folderName = destFilePath;
			try
			{
				FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServerUrl + folderName);
				request.Method = WebRequestMethods.Ftp.ListDirectory;
				request.Credentials = new NetworkCredential(ftpUsername, ftpPassword);

				using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
				{
					Console.WriteLine("文件夹已存在");
				}
			}
			catch (WebException ex)
			{
				// ex.Response is null for failures that never reached the server, such as DNS or
				// connection errors; those are only printed.
				if ((ex.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
				{
					CreateFolder(ftpServerUrl, ftpUsername, ftpPassword, folderName);
				}
				else
				{
					Console.WriteLine("操作失败：" + ex.Message);
				}
			}

		}

		/// <summary>
		/// Creates rootDir joined with remoteDirName by a backslash through MakeDir only when
		/// DirectoryExist finds no such directory; errors from the listing or from creation
		/// propagate as the exceptions those methods throw.
		/// </summary>
		public void CheckDirectoryAndMakeMyWilson2(string rootDir, string remoteDirName)
		{
			if (!DirectoryExist(rootDir, remoteDirName))
				MakeDir(rootDir + "\\" + remoteDirName);
		}

		/// <summary>
		/// 判断指定目录下的目录是否存在
		/// </summary>
		/// <param name="rootDir">要判断的目录的根目录</param>
		/// <param name="RemoteDirectoryName">要判断的目录名称</param>
		/// <returns></returns>
		public bool DirectoryExist(string rootDir, string RemoteDirectoryName)
		{
			// Matching is exact and case-sensitive after trimming both names; files with the same
			// name never match because GetDirectoryList returns directories only.
			string[] fileList = GetDirectoryList(rootDir);

			if (fileList.Length > 0)
			{
				foreach (string str in fileList)
				{
					if (str.Trim() == RemoteDirectoryName.Trim())
					{
						//如果找到相同的目录则返回true
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 获得指定文件名，
		/// </summary>
		/// <param name="dirName"></param>
		/// <returns></returns>
		public string[] GetDirectoryList(string dirName)
		{
			//取得详细的目录和文件列表
			string[] fileList = GetFilesDetailList(dirName);
			// Recognises two listing styles: lines containing <DIR>, as in the sample comment
			// below, where the name is taken from character 39 onward, and lines whose first
			// non-blank character is d or D. The <DIR> test runs first.
			List<string> ls = new List<string>();
			if (fileList.Length > 0)
			{
				foreach (string str in fileList)
				{
					// Blank entries, such as the single empty string an empty listing produces,
					// are skipped.
					if (str.Trim().Length == 0) continue;
					//如果是目录就加入变量ls中
					if (str.Trim().Contains("<DIR>"))
					{
						// Depends on the fixed column layout; a line containing <DIR> but shorter
						// than 39 characters makes Substring throw.
						ls.Add(str.Substring(39).Trim());
					}
					else
					{
						//27-06-14  05:16PM       <DIR>          test
						if (str.Trim().Substring(0, 1).ToUpper() == "D")
						{
							// Unix-style listing lines that start with "d" are directories; the
							// name follows the eight fields of rights, links, owner, group, size
							// and date, whatever their widths.
							ls.Add(str.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries)[8].Trim());
						}
					}
				}
			}

			return ls.ToArray();
		}
		/// <summary>
		/// 获取文件和文件夹列表
		/// </summary>
		/// <returns></returns>
		public string[] GetFilesDetailList(string path)
		{
			// path is relative to FTPCONSTR; the LIST output comes back as one string per line.
			return GetFileList(FTPCONSTR + path, WebRequestMethods.Ftp.ListDirectoryDetails);
		}
		/// <summary>
		/// 获取当前目录下明细(包含文件和文件夹)
		/// </summary>
		/// <returns></returns>
		private string[] GetFileList(string path, string WRMethods)
		{
			// Lines are joined with \n, the last \n is removed, and the text is split again: lines
			// a, b, c become "a\nb\nc" and then {a, b, c}, while an empty listing returns a
			// one-element array holding "". Any failure is rethrown as a plain Exception that
			// carries only the message.
			StringBuilder result = new StringBuilder();

			try
			{
				Connect(path);
				reqFTP.Method = WRMethods;
				// KeepAlive false closes the control connection after this request, so every
				// listing logs in anew.
				reqFTP.KeepAlive = false;

				WebResponse response = reqFTP.GetResponse();
				// Names are decoded with the platform's default encoding, not UTF-8.
				StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.Default);

				string line = reader.ReadLine();
				while (line != null)
				{
					result.Append(line);
					result.Append("\n");
					line = reader.ReadLine();

				}
				// to remove the trailing '\n'
				if (result.ToString() != "")
				{
					result.Remove(result.ToString().LastIndexOf("\n"), 1);
				}
				reader.Close();
				response.Close();
				return result.ToString().Split('\n');
			}
			catch (Exception ex)
			{
				throw new Exception("获取文件列表失败。原因： " + ex.Message);
			}
		}


		/// <summary>
		/// 连接
		/// </summary>
		/// <param name="path"></param>
		private void Connect(string path)
		{
			// Each call replaces reqFTP. The request uses binary mode, active data connections
			// (UsePassive false, so the server connects back to this machine) and the stored
			// credentials. Callers set their own Method after this.
			reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(path));
			reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
			reqFTP.UseBinary = true;
			reqFTP.UsePassive = false;
			reqFTP.Credentials = new NetworkCredential(FTPUSERID, FTPPASSWORD);

		}


		/// <summary>
		/// 创建文件夹
		/// </summary>
		/// <param name="dirName"></param>
		public void MakeDir(string dirName)
		{
			try
			{
				// dirName is relative to FTPCONSTR; any failure, including a server refusal, is
				// rethrown as an Exception carrying the message.
				string uri = FTPCONSTR + dirName;
				Connect(uri);
				reqFTP.Method = WebRequestMethods.Ftp.MakeDirectory;
				reqFTP.KeepAlive = false;

				FtpWebResponse FtpWebResponse = (FtpWebResponse)reqFTP.GetResponse();
				FtpWebResponse.Close();

			}
			catch (Exception ex)
			{
				throw new Exception("创建文件失败，原因: " + ex.Message);
			}
		}
	}
}
