namespace DogUpdate
{
    /// <summary>
    /// 日志消息
    /// </summary>
    public enum EMsg
    {
        /// <summary>
        /// 起始
        /// </summary>
        _Begin = 1073152,
    }
}
