namespace SOLRINIX.Initializer
{
    /// <summary>
    /// 应用程序语言
    /// </summary>
    public enum LngType
    {
        Chinese,
        English
    }
}
