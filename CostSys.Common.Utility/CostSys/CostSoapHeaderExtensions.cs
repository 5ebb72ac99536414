using CostSys.Common.Utility.Funtion;

namespace CostSys
{
    /// <summary>
    /// 服务方法以 ref 方式调用 CostSoapHeader.IsValid（声明为 out，两种写法均有调用；
    /// C# 不允许仅 ref/out 不同的重载，故以扩展方法提供 ref 形式；放在 CostSys 命名空间，所有服务类均可见）
    /// </summary>
    public static class CostSoapHeaderExtensions
    {
        public static bool IsValid(this CostSoapHeader header, ref string nMsg)
        {
            return header.IsValid(out nMsg);
        }
    }
}
