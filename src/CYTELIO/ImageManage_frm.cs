/*
 * Edits the public files list in place. Adding uploads the chosen pictures to a per-day FTP folder
 * and appends their URLs, and removing drops an entry from the list. Every change rebuilds the
 * list box through BindFiles. Selecting an entry downloads that file to the temp folder and shows
 * it zoomed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 图片管理：查看、添加（上传到FTP）、移除一个步骤的图片
    /// </summary>
    public partial class ImageManage_frm : Form
    {
        /// <summary>
        /// Entries must be set before Load to appear at first display; FileName is shown in the
        /// list and FileUrl is downloaded for preview.
        /// </summary>
        public List<FileForPicView> files = new List<FileForPicView>();

        public ImageManage_frm()
        {
            InitializeComponent();
        }

        private void ImageManage_frm_Load(object sender, EventArgs e)
        {
            BindFiles();
        }

        private void BindFiles()
        {
            lst_files.Items.Clear();
            pic_view.Image = null;
            lst_files.Items.AddRange(files.ToArray());
            lst_files.DisplayMember = "FileName";
            // Selects the last entry, which raises SelectedIndexChanged and previews it; with an
            // empty list the index is -1 and nothing is selected.
            lst_files.SelectedIndex = files.Count - 1;
        }

        private void lst_files_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowImage(lst_files.SelectedItem as FileForPicView);
        }

        private void ShowImage(FileForPicView file)
        {
            pic_view.Image = null;
            if (file == null)
            {
                return;
            }
            string local = Path.Combine(Path.GetTempPath(), file.FileName);
            if (new FTPHelper().DownloadFileFromFtp(file.FileUrl, local))
            {
                // The image is built from a byte copy, so the image does not keep the temp file
                // open.
                pic_view.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(local)));
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp", Multiselect = true };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            FTPHelper ftp = new FTPHelper();
            string dt = DateTime.Now.ToString("yyyy-MM-dd");
            ftp.CheckDirectoryAndMakeMyWilson3(dt);
            foreach (string path in dialog.FileNames)
            {
                // The name is the current time to the millisecond plus the list count, e.g. suffix
                // _2.png when two images are already listed; the count grows only on successful
                // uploads.
                string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + files.Count + Path.GetExtension(path);
                if (!ftp.UploadFile(path, dt + "/" + name))
                {
                    // A failed upload is reported and skipped, and the rest of the selection still
                    // uploads.
                    GenericHelp.msgbox("图片上传失败：" + Path.GetFileName(path));
                    continue;
                }
                // The stored URL is FTPCONSTR followed by the same day folder and name passed to
                // UploadFile.
                files.Add(new FileForPicView { FileUrl = ftp.FTPCONSTR + dt + "/" + name, FileName = name });
            }
            BindFiles();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (!(lst_files.SelectedItem is FileForPicView file))
            {
                GenericHelp.msgbox("请选择要移除的图片！");
                return;
            }
            // Only the list entry is removed here.
            files.Remove(file);
            BindFiles();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
