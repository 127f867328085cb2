/*
 * Carries eight string values with no logic or checks. Every auto-property starts as null and
 * accepts any string, including null or empty.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    using System.Runtime.CompilerServices;

    public class QT_SvrInfo
    {
        public string KfmxDq { get; set; }

        public string KfmxGw { get; set; }

        public string KfmxId { get; set; }

        public string KfmxName { get; set; }

        public string KfmxPhone { get; set; }

        public string KfmxSwjgdm { get; set; }

        public string KfmxTelephone { get; set; }

        public string KfmxTencent { get; set; }
    }
}
