/*
 * Enumerates right-click menu actions; None takes the implicit value 0 and later members count
 * upward.
 */
namespace CYTELIO.Common
{
    /// <summary>
    /// RightKey.cs
    /// 右键菜单枚举类
    /// </summary>
    public enum RightKey
    {
        None,
        Create,
        Edit,
        Delete,
        View,
        Publish,
        Enable,
        Disable,
        Approve
    }
}
