namespace Pelbevio.eTax.OnlineDeclare.Model
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Holds auto-properties only. Every value starts as null, and nothing is checked when a value
    /// is set.
    /// </summary>
    public class QT_SvrInfo
    {
        public string ServiceRegion { get; set; }

        public string ServicePost { get; set; }

        public string CustomerServiceId { get; set; }

        public string CustomerServiceName { get; set; }

        public string KfmxPhone { get; set; }

        public string TaxAuthorityCode { get; set; }

        public string KfmxTelephone { get; set; }

        public string KfmxTencent { get; set; }
    }
}
