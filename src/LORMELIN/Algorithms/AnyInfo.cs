namespace LORMELIN.Algorithms
{
    /// <summary>
    /// 任意信息基类
    /// </summary>
    /// <typeparam name="T">信息类型</typeparam>
    public abstract class AnyInfo<T>
    {
    }
}
