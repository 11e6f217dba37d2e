namespace SOLRINIX.Initializer
{
    /// <summary>
    /// 操作权限类型
    /// </summary>
    public enum RightsType
    {
        Operator
    }
}
