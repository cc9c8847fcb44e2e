namespace LORMELIN.Net
{
    /// <summary>
    /// 应答网络包
    /// </summary>
    public abstract class AnswerNetPackage
    {
    }
}
