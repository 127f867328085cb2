namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报信息登记用的税种类别代码
    /// </summary>
    public static class TS_SB_ZH_SH
    {
        /// <summary>
        /// 财务报表银行类：按财务报表税种类别登记
        /// </summary>
        public const int TS_SB_SBXX_DJ_YHL = (int)EnumTS_SB_SZLB.CWBB;
    }
}
