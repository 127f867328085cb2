namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 企业所得税月（季）度预缴（A类）各表在报表索引（OD_BB_BSY）中的表单号
    /// </summary>
    public class OD_SDBsyHelper
    {
        /// <summary>
        /// 表单号：A200000 主表 516，A201010 517，A201020 518，A201030 519，A202000 520，跨地区经营汇总纳税企业的分支机构年度纳税申报表 515
        /// </summary>
        public enum SdbBsyEnum
        {
            dynsbabBack = 515,
            A200000Back = 516,
            A201010Back = 517,
            A201020Back = 518,
            A201030Back = 519,
            A202000Back = 520
        }
    }
}
