using System.Collections.Generic;


namespace Model.Models
{
    /// <summary>
    /// 电讯工步请求model
    /// </summary>
    public class FMTModelRequest
    {
        /// <summary>
        /// 包装批次编号
        /// </summary>
        public string Produce_Name { get; set; }
        /// <summary>
        /// 主条码
        /// </summary>
        public string Sn_Main { get; set; }
        /// <summary>
        /// 工单编号
        /// </summary>
        public string Mo_Number { get; set; }
        /// <summary>
        /// 工位编号
        /// </summary>
        public string Workstation_Sn { get; set; }
        /// <summary>
        /// 操作人工号
        /// </summary>
        public string Emp_No { get; set; }

        /// <summary>
        ///  产品构成明细信息
        /// </summary>
        public List<Sn_ItemSModel> Sn_ItemS { get; set; }

        /// <summary>
        ///  测试值信息
        /// </summary>
        public List<Test_ValueSModel> Test_ValueS { get; set; }

        /// <summary>
        /// 设备异常代码
        /// </summary>
        public string Device_ErrorS { get; set; }

        /// <summary>
        /// 设备判定代码
        /// </summary>
        public string Device_Result { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string Device_Sn { get; set; }
    }

    /// <summary>
    /// 产品构成明细model
    /// </summary>
    public class Sn_ItemSModel
    {
        /// <summary>
        /// Type and value pair for a single component barcode within the product.
        /// </summary>
        public string Sn_Type { get; set; }
        public string Sn_Item { get; set; }
    }

    /// <summary>
    /// 测试值信息
    /// </summary>
    public class Test_ValueSModel
    {
        /// <summary>
        /// A code and its measured value, both sent as strings.
        /// </summary>
        public string Test_Code { get; set; }
        public string Test_Value { get; set; }
    }
    /// <summary>
    /// Response to an FMTModelRequest. The reply body in data is a raw string, so callers parse it
    /// themselves.
    /// </summary>
    public class FMTModelResponse
    {
        /// <summary>
        /// 1为成功 2为失败
        /// </summary>
        public int status { get; set; }
        public string msg { get; set; }

        public string data { get; set; }
    }





}
