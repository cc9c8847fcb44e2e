namespace LORMELIN.Net
{
    /// <summary>
    /// 请求网络包
    /// </summary>
    public abstract class QuestionNetPackage
    {
    }
}
