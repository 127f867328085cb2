/*
 * Holds a pair of string values under the same two names that WTMX also carries.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class YwbgQsr
    {
        private string _sszyfwwtxmDm;
        private string _ywbgqsr;

        public string sszyfwwtxmDm { get => _sszyfwwtxmDm; set => _sszyfwwtxmDm = value; }
        public string ywbgqsr { get => _ywbgqsr; set => _ywbgqsr = value; }
    }
}
