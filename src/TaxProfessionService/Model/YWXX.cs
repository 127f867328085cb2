/*
 * Holds five string values behind plain get/set properties with no checks; ywje has the same name
 * as in WTMX, and any parsing of it is left to callers.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class YWXX
    {
        private string _hc;
        private string _hmc;
        private string _hs;
        private string _ywje;
        private string _ywsr;
        public string hc { get => _hc; set => _hc = value; }
        public string hmc { get => _hmc; set => _hmc = value; }
        public string hs { get => _hs; set => _hs = value; }
        public string ywje { get => _ywje; set => _ywje = value; }
        public string ywsr { get => _ywsr; set => _ywsr = value; }
    }
}
