namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 跨区域涉税事项延期报告初始化：选要延期的跨区域涉税事项（外出经营活动税收管理证明），与外埠经营地报验登记的初始化
    /// （StartupDialog2）相同。选定后 Receipt 为 true，selectedCertificateNo / selectedCertificateUuid 为证明编号和 UUID
    /// </summary>
    public class CrossRegionDelayInitForm : StartupDialog2
    {
        public bool Receipt { get { return bool_bz && !string.IsNullOrEmpty(lss_uuid); } }
        public string selectedCertificateNo { get { return lss_wcjyhdssglzmbh; } }
        public string selectedCertificateUuid { get { return lss_uuid; } }
    }
}
