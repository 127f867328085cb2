/*
 * Holds four string values behind plain get/set properties. YwbgQsr shares sszyfwwtxmDm and
 * ywbgqsr, and YWXX shares ywje; no value is parsed here.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class WTMX
    {
        #region 变量
        private string _sszyfwwtxmDm;
        private string _ywje;
        private string _ywsrje;
        private string _ywbgqsr;

        #endregion
        public string sszyfwwtxmDm { get => _sszyfwwtxmDm; set => _sszyfwwtxmDm = value; }
        public string ywje { get => _ywje; set => _ywje = value; }
        public string ywsrje { get => _ywsrje; set => _ywsrje = value; }
        public string ywbgqsr { get => _ywbgqsr; set => _ywbgqsr = value; }
    }
}
