/*
 * Keeps an image file's location and file name together.
 */
namespace CYTELIO
{
    /// <summary>
    /// 图片文件：地址和文件名
    /// </summary>
    public class FileForPicView
    {
        public string FileUrl { get; set; }
        public string FileName { get; set; }
    }
}
