/*
 * Holds string constants that serve as command codes, and each constant's value is identical to
 * its own name. Callers can therefore compare, store or log a code as the same text as its
 * identifier.
 */
namespace Pelbevio.eTax.Common.Model
{
    //办税中心命令枚举常量
    public class ConstBSCenterCmd
    {
        /// <summary>
        /// These are const fields, so their values are compiled into any assembly that uses them,
        /// and changing a value means rebuilding those callers as well.
        /// </summary>
        public const string BSC_ZHXXBG = "BSC_ZHXXBG"; //账户信息变更
        public const string BSC_SSJM = "BSC_SSJM";//税收减免申请
        public const string BSC_ZMKJ = "BSC_ZMKJ";//证明开具
        public const string BSC_SWXZXK = "BSC_SWXZXK";//税务行政许可
        public const string BSC_HDGL = "BSC_HDGL";//核定管理
        public const string BSC_YBTDSGL = "BSC_YBTDSGL";//一般退(抵)税管理
        public const string BSC_CKTSGL = "BSC_CKTSGL";//出口退税管理
        public const string BSC_ZZSDKPZGL = "BSC_ZZSDKPZGL";//增值税抵扣凭证管理
        public const string BSC_SWDBGZJSQ = "BSC_SWDBGZJSQ";//税务代办注(减)税申请
        public const string BSC_YYDJAP = "BSC_YYDJAP";//银三联单缴申请
        public const string BSC_NSXY = "BSC_NSXY";//纳税信用
        public const string BSC_JCJC = "BSC_JCJC";//基层建设
        public const string BSC_SSZYFWJGGL = "BSC_SSZYFWJGGL";//税收征用费委托管理
        public const string BSC_FLZZYJJSX = "BSC_FLZZYJJSX";//废料自主运缴税信息
        public const string BSC_QT = "BSC_QT";//其他
        /// <summary>
        /// These last two codes end in a mixed-case Cmd suffix, so any exact, case-sensitive match
        /// must use this casing.
        /// </summary>
        public const string BSC_SYWHCmd = "BSC_SYWHCmd";//永久增值税发票领用端口号维护
        public const string BSC_KQYSSSXCmd = "BSC_KQYSSSXCmd";//纳税人提供跨区迁移所需材料和信息端口
    }
}
