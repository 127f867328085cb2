namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 表号（名字所带的号码）：9911-9914 为企业会计制度财务报表（资产负债表、利润表、现金流量表、所有者权益变动表），9901 同 EnumTS_SB_BDH 里的号
    /// </summary>
    public enum TS_BB_DataUIID
    {
        G_9901 = 9901,
        G_9911 = 9911,
        G_9912 = 9912,
        G_9913 = 9913,
        G_9914 = 9914
    }
}
