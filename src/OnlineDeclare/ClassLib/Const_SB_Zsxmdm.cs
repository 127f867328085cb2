namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 征收项目代码
    /// </summary>
    public class Const_SB_Zsxmdm
    {
        /// <summary>
        /// 增值税小规模纳税人申报
        /// </summary>
        public const string ZZS_XGM = "01";

        /// <summary>
        /// 消费税申报
        /// </summary>
        public const string XFS = "03";

        /// <summary>
        /// 企业所得税申报(A类)(查账征收)(A类的按照季度申报的)
        /// </summary>
        public const string SDS_A_YJ = "04";

        /// <summary>
        /// 企业所得税申报(A类)(查账征收)( A类的按照年度申报的)
        /// </summary>
        public const string SDS_A_N = "04";

        /// <summary>
        /// B类企业所得税季度申报
        /// </summary>
        public const string SDS_B_YJ = "04";

        /// <summary>
        /// B类企业所得税年度申报
        /// </summary>
        public const string SDS_B_N = "04";

        /// <summary>
        /// 分支机构预缴
        /// </summary>
        public const string FZJGND = "04";

        /// <summary>
        /// 固定资产加速折旧（扣除）明细表
        /// </summary>
        public const string GDZCJSZJ = "04";

        /// <summary>
        /// 文化事业建设费申报
        /// </summary>
        public const string WHSY = "65";

        /// <summary>
        /// 文化事业建设费申报(卡及音像制品经销)
        /// </summary>
        public const string WHSYKJ = "65";

        /// <summary>
        /// Values here are not unique. The SDS_ entries, FZJGND and GDZCJSZJ share "04", the
        /// financial statement entries share "09", and WHSY and WHSYKJ share "65". Comparing a code
        /// against them cannot tell these entries apart, and two equal constants cannot both be
        /// case labels in one switch.
        /// </summary>
        public const string FQDZ = "70";

        /// <summary>
        /// 财务报表(小企业)
        /// </summary>
        public const string CWBB_XQY = "09";

        /// <summary>
        /// 财务报表(一般企业)
        /// </summary>
        public const string CWBB_YBQY = "09";

        /// <summary>
        /// 财务报表(1531事业单位会计制度)
        /// </summary>
        public const string CWBB_SYL = "09";

        /// <summary>
        /// 财务报表(1556保险公司会计制度)
        /// </summary>
        public const string CWBB_BXL = "09";

        /// <summary>
        /// 财务报表(担保企业会计制度)
        /// </summary>
        public const string CWBB_DBL = "09";

        /// <summary>
        /// 财务报表(银行会计制度)
        /// </summary>
        public const string CWBB_YH = "09";

        /// <summary>
        /// 财务报表(证券会计制度)
        /// </summary>
        public const string CWBB_ZQ = "09";

        /// <summary>
        /// 财务报表(集团企业会计制度)
        /// </summary>
        public const string CW_JTQY = "09";

        /// <summary>
        /// 非居民企业所得税据实申报预缴申报
        /// </summary>
        public const string FJMQYSDS_JSSB_YJB = "200";

        /// <summary>
        /// 非居民企业所得税据实申报年度申报
        /// </summary>
        public const string FJMQYSDS_JSSB_NB = "300";

        /// <summary>
        /// 核定征收的所得税预缴申报
        /// </summary>
        public const string OD_SB_FJMQYSDS_HDZS_YJB = "400";

        /// <summary>
        /// 核定征收的所得税年度申报
        /// </summary>
        public const string OD_SB_FJMQYSDS_HDZS_NB = "500";

        /// <summary>
        /// 所得税申报再次进入
        /// </summary>
        public const string OD_SB_FJMQYSDS_ZXSB = "900";

        /// <summary>
        /// 免、减、抵缴企业申报
        /// </summary>
        public const string JMQYQSSDS = "600";

        /// <summary>
        /// Codes are compared as text of varying width, from two to four digits, so leading zeros
        /// count: "01" does not equal "1".
        /// </summary>
        public const string SSQYDC = "7000";

        /// <summary>
        /// These are const, so their values are copied into calling assemblies at compile time.
        /// After changing one, rebuild every assembly that uses it.
        /// </summary>
        public const string FSSRSB = "16";

        /// <summary>
        /// 增值税小规模月报
        /// </summary>
        public const string OD_ZZ_XGMYBSB = "17";

        /// <summary>
        /// 储蓄存款利息所得
        /// </summary>
        public const string OD_CXCKLXSD = "18";

        /// <summary>
        /// 车辆购置税
        /// </summary>
        public const string OD_GZS_CLGZS = "19";
    }
}
