namespace CYTELIO.Models.EnumModel
{
    /// <summary>
    /// 等待中 is 0, so a new or unset state reads as waiting.
    /// </summary>
    public enum Production_InfoEnum
    {
        /// <summary>
        /// 等待中
        /// </summary>
        等待中 = 0,
        /// <summary>
        /// 使用中
        /// </summary>
        使用中 = 1,
        /// <summary>
        /// 完成
        /// </summary>
        完成 = 2
    }
}
