namespace CYTELIO.Models
{
    /// <summary>
    /// 模型基类
    /// </summary>
    public class BaseModel
    {
    }
}
