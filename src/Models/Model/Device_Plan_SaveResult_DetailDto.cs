namespace Models.Model
{
    /// <summary>
    /// 保存结果的明细
    /// </summary>
    public class Device_Plan_SaveResult_DetailDto
    {
    }
}
