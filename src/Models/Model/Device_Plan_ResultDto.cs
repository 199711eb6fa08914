/*
 * Extends Device_Plan_Result with per-device groups, each carrying a device code, a device name
 * and that device's list of Device_Plan_Result_Detail rows.
 */
using System.Collections.Generic;

namespace Models.Model
{
    public class Device_Plan_ResultDto: Device_Plan_Result
    {
        public List<Device_Plan_Result_DetailDto> Details { get; set; }
    }

    public class Device_Plan_Result_DetailDto
    {
        public string Device_Code { get; set; }
        public string Device_Name { get; set; }
        /// <summary>
        /// 明细
        /// </summary>
        public  List<Device_Plan_Result_Detail> Details { get; set; }


    }
}
