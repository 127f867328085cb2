/*
 * Holds three string values behind plain get/set properties; nothing is checked or converted, and
 * unset values read back as null.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class EndXY
    {
        private string _zzrq;
        private string _xyzxqk;
        private string _zzyy;
        public string zzrq { get => _zzrq; set => _zzrq = value; }
        public string xyzxqk { get => _xyzxqk; set => _xyzxqk = value; }
        public string zzyy { get => _zzyy; set => _zzyy = value; }
    }
}
