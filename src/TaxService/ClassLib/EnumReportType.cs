/*
 * Its one member takes its value from EnumTS_SB_SZLB.CWBB.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 财务报表的税种类别（申报信息的SZLB）
    /// </summary>
    public enum EnumReportType
    {
        财务报表明细表 = EnumTS_SB_SZLB.CWBB
    }
}
