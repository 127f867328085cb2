namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 地税服务名
    /// </summary>
    public static class DsServiceID
    {
        /// <summary>
        /// 委托代征：按证件号码查询被代征人登记信息
        /// </summary>
        public static string SB_WTDZSBH = "SJJZ.SB.sbCommom.Tywtdz";
    }
}
