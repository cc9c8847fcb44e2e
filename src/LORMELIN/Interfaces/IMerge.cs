namespace LORMELIN.Interfaces
{
    /// <summary>
    /// 合并接口
    /// </summary>
    public interface IMerge
    {
        /// <summary>
        /// 合并
        /// </summary>
        /// <param name="other"></param>
        void Merge(object other);
    }

    /// <summary>
    /// 合并接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IMerge<T>
    {
        /// <summary>
        /// 合并
        /// </summary>
        /// <param name="other"></param>
        void Merge(T other);
    }
}
