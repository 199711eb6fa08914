using System.Collections.Generic;

namespace Models.Model
{
    /// <summary>
    /// Data sent to save a maintenance result: the order Id plus its result, memo, images and
    /// detail rows.
    /// </summary>
    public class Device_Plan_SaveResultDto
    {
        /// <summary>
        /// 保养单id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public string Images { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 备忘
        /// </summary>
        public string ResultMemo { get; set; }
        public List<Device_Plan_SaveResult_DetailDto> Details { get; set; }

    }
}
