using System.Collections.Generic;

namespace CYTELIO
{
    /// <summary>
    /// 打印参数对应数据
    /// </summary>
    public class PrintModel
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string Key;

        /// <summary>
        /// 字段名对应的数据
        /// </summary>
        public string Value;

        public PrintModel()
        {

        }
    }

    /// <summary>
    /// 打印明细数据的对应的数据
    /// </summary>
    public class PrintDataModel
    {
        /// <summary>
        /// One printed detail row, held as field-name/value pairs. The list must be assigned before
        /// filling, because the constructor leaves it null.
        /// </summary>
        public List<PrintModel> ListPrintData;

        public PrintDataModel()
        {

        }
    }
}
