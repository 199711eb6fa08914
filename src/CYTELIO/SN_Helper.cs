using CYTELIO.Models;
using System;
using System.Data;
using System.Linq;

namespace CYTELIO
{
    /// <summary>
    /// Keeps one counter row per type and formatted date in XPar and turns it into a code.
    /// </summary>
    public static class XparHelper
    {
        /// <summary>
        /// 自定义获取 序列值
        /// </summary>
        public static string GetNextCode(IFreeSql _freeSql, string type, int padleft = 6, string dateformat = "yyyy")
        {
            string code = "";
            // The counter is looked up by the formatted date, so it restarts when that string
            // changes: yearly with "yyyy", daily with "yyyyMMdd".
            var daynow = DateTime.Now;
            var daysTime = daynow.ToString(dateformat);
            var model = _freeSql.Select<XPar>().Where(t => t.Types == type && t.DaysTime == daysTime).First();

            long id;
            int row;
            if (model == null)
            {
                // The first call in a period creates the row and issues 1.
                model = new XPar { CreationTime = daynow, DaysTime = daysTime, NumBerValue = 1, Types = type };
                id = _freeSql.Insert(model).ExecuteIdentity();
            }
            else
            {
                // In one transaction the row is locked by writing its Types back unchanged, the
                // count is read again and raised by one, then only the NumBerValue column is
                // written back, so clients asking at the same time wait and never get the same count.
                _freeSql.Transaction(() =>
                {
                    _freeSql.Update<XPar>().SetSource(model).UpdateColumns(t => new { t.Types }).ExecuteAffrows();
                    model.NumBerValue = _freeSql.Select<XPar>().Where(t => t.Id == model.Id).First().NumBerValue + 1;
                    row = _freeSql.Update<XPar>().SetSource(model).UpdateColumns(t => new { t.NumBerValue }).ExecuteAffrows();
                });
            }
            // Type "BX", count 42 and padleft 6 give "BX" + year + "000042"; PadLeft never
            // truncates, so counts longer than padleft keep all their digits.
            code = "" + type + daysTime + (model.NumBerValue.ToString()).PadLeft(padleft, '0');

            return code;
        }
    }


    public static class StaticHelpClass
    {
        /// <summary>
        /// 动态添加一行
        /// </summary>
        public static void RefreshItem(this DataTable dt, DataRow newRow)
        {
            // An index past the last row makes InsertAt append, so the new row always goes to the
            // bottom.
            dt.Rows.InsertAt(newRow, dt.Rows.Count + 1);
        }

    }
    /// <summary>
    /// 类似combobox 双对象结构 
    /// </summary>
    public class CB_List_Item
    {
        private string _displayMember;
        private string _valueMember;
        /// <summary>
        /// 显示值
        /// </summary>
        public string SNAME
        {
            get
            {
                return _displayMember;
            }
            set
            {
                _displayMember = value;
            }
        }
        /// <summary>
        /// 内定值（id）
        /// </summary>
        public string VALUE
        {
            get
            {
                return _valueMember;
            }
            set
            {
                _valueMember = value;
            }
        }
        /// <summary>
        /// The value comes before the display text here, the reverse of the property order.
        /// </summary>
        public CB_List_Item(string valueMember = "", string displayMember = "")
        {
            _displayMember = displayMember;
            _valueMember = valueMember;
        }
    }

    public static class QR_coder
    {
        /// <summary>
        /// 生成二维码图片
        /// </summary>
        /// <param name="msg">写入二维码的信息</param>
        /// <param name="version">二维码的版本号(纠错因素)，与二维码大小相关:10-174,11-190,12-206,13-226</param>
        /// <param name="pixel">二维码尺寸(越大越清晰)</param>
        /// <param name="icon_path">二维码中心图标,null:无图标</param>
        /// <param name="icon_size">图标占二维码的尺寸大小</param>
        /// <param name="icon_border">图标边框粗细</param>
        /// <param name="white_edge">图标是否有白色边框</param>
        /// <returns>生成的位图</returns>
        public static System.Drawing.Bitmap code(string msg, int version, int pixel, string icon_path, int icon_size, int icon_border, bool white_edge)
        {
            using (QRCoder.QRCodeGenerator q = new QRCoder.QRCodeGenerator())
            // Fixing the version fixes the number of modules, so image size follows from version
            // and pixel together; text is encoded as UTF-8 at error correction level M.
            using (QRCoder.QRCodeData d = q.CreateQrCode(msg, QRCoder.QRCodeGenerator.ECCLevel.M, true, false, QRCoder.QRCodeGenerator.EciMode.Utf8, version))
            using (QRCoder.QRCode c = new QRCoder.QRCode(d))
            using (System.Drawing.Bitmap icon = icon_path == null ? null : new System.Drawing.Bitmap(icon_path))
            {
                // Colours are fixed black on white, and pixel scales every module.
                System.Drawing.Bitmap bb = c.GetGraphic(pixel, System.Drawing.Color.Black, System.Drawing.Color.White, icon, icon_size, icon_border, white_edge);
                return bb;
            }
        }
    }
}
