namespace LORMELIN.Interfaces
{
    /// <summary>
    /// 友好字符串接口
    /// </summary>
    public interface IToFriendlyString
    {
        /// <summary>
        /// 友好字符串
        /// </summary>
        /// <returns></returns>
        string ToFriendlyString();
    }
}
