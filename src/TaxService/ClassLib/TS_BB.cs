/*
 * Groups bank-category report codes into nested static classes of int constants. Each constant is
 * cast from an EnumTS_SB_BDH member, so callers name a report by group and short name while its
 * number stays tied to the enum. Because these are const, their values are compiled into calling
 * code, and changing the enum means rebuilding callers.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 报表代号（BDH）：按报表类别分组，值与 EnumTS_SB_BDH 相同
    /// </summary>
    public static class TS_BB
    {
        /// <summary>
        /// 财务报表银行类
        /// </summary>
        public static class YHL
        {
            /// <summary>
            /// 备案的四张主表
            /// </summary>
            public static class CWBiaoBeiAnYHL
            {
                /// <summary>
                /// This class uses the name DBH, unlike the BDH in the single-report classes below,
                /// so callers must use this spelling.
                /// </summary>
                public const int DBH = (int)EnumTS_SB_BDH.TS_CW_YH_Zcfzb;
                public const int LRB = (int)EnumTS_SB_BDH.TS_CW_YH_Lrb;
                public const int XJLLB = (int)EnumTS_SB_BDH.TS_CW_YH_Xjllb;
                public const int SYZQYBDB = (int)EnumTS_SB_BDH.TS_CW_YH_Syzqybdb;
            }

            /// <summary>
            /// 基本情况表
            /// </summary>
            public static class YHLJBQKBQC1
            {
                /// <summary>
                /// Single-report groups expose their code under the one name BDH.
                /// </summary>
                public const int BDH = (int)EnumTS_SB_BDH.TS_CW_YH_Jbqkb;
            }

            /// <summary>
            /// 金融企业资产情况表
            /// </summary>
            public static class YHLJBQKBJW1
            {
                public const int BDH = (int)EnumTS_SB_BDH.TS_CW_YH_Zcqkb;
            }

            /// <summary>
            /// 其他表内表
            /// </summary>
            public static class YHLCWBBQTBiaoNeiBiao
            {
                /// <summary>
                /// Six further in-table reports share this group, each with its own enum value.
                /// </summary>
                public const int JZZBMXB = (int)EnumTS_SB_BDH.TS_CW_YH_Zcjzzb;
                public const int ZCZLQK = (int)EnumTS_SB_BDH.TS_CW_YH_Zczlqkb;
                public const int SJJBFYJNQK = (int)EnumTS_SB_BDH.TS_CW_YH_Sjjnqkb;
                public const int YYWSZMXB = (int)EnumTS_SB_BDH.TS_CW_YH_Ywglfyyywszmxb;
                public const int XTYWLRB = (int)EnumTS_SB_BDH.TS_CW_YH_Xtywlrb;
                public const int XTYWZCFZB = (int)EnumTS_SB_BDH.TS_CW_YH_Xtywzcfzb;
            }
        }
    }
}
