namespace Pelbevio.eTax.Common.Model
{
    /// <summary>
    /// 企业代码（Sys_Comp.QYDM）的取值
    /// </summary>
    public class QYDM
    {
        /// <summary>
        /// 企业类型（程序所用的两个取值：22 与 23，新建企业为 23）
        /// </summary>
        public static class QYDMMode
        {
            public const int YQ_Agriculture = 22;
            public const int YQ_Shipping = 23;
        }
    }
}
