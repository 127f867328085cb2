namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 申报界面初始化用的代码值（纳税人类别、税种分类、增值税小规模纳税人类型）
    /// </summary>
    public static class CtrlInit
    {
        /// <summary>
        /// 纳税人类别（税务局代码 10001/10002）在 Sys_Comp.NSRLB 中存的值：1 一般纳税人，2 小规模纳税人
        /// </summary>
        public static class FxNSRLBDM
        {
            /// <summary>增值税一般纳税人</summary>
            public const int _10001 = 1;
            /// <summary>增值税小规模纳税人</summary>
            public const int _10002 = 2;
        }

        /// <summary>
        /// 税种分类代码（申报信息 SZLB）
        /// </summary>
        public static class FxSZFLDM
        {
            /// <summary>未分类</summary>
            public const int _0 = 0;
        }

        /// <summary>
        /// 增值税小规模纳税人类型（Sys_Comp.ZZ_XGMLX）
        /// </summary>
        public static class FxZZSXGMLXDM
        {
            /// <summary>按月申报</summary>
            public const int _20 = 20;
            /// <summary>按季申报</summary>
            public const int _30 = 30;
        }
    }
}
