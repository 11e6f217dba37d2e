/*
 * Names the operating modes a form can be set to, starting with Non.
 */
namespace SOLRINIX.Initializer
{
    /// <summary>
    /// 按钮动作类型
    /// </summary>
    public enum ActionType
    {
        Non,
        Add,
        Edit,
        Delete,
        Audit,
        Check,
        Look
    }
}
