/*
 * Holds ten string values behind plain get/set properties with no validation; unset values read
 * null.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class NDBG
    {
        #region 变量
        private string _nd;
        private string _bnsfsdxzcf;
        private string _bnsfsdhyxhcj;
        private string _cyrs;
        private string _gdsl;
        private string _swssl;
        private string _zckjsrs;
        private string _lsrs;
        private string _cywjrs;
        private string _jbr;
        #endregion
        /// <summary>
        /// Each value, nd included, is kept as a string: nothing here parses, sums or range-checks
        /// it, so an empty or non-numeric string is stored as given and any conversion is left to
        /// the reader.
        /// </summary>
        public string nd { get => _nd; set => _nd = value; }
        public string bnsfsdxzcf { get => _bnsfsdxzcf; set => _bnsfsdxzcf = value; }
        public string bnsfsdhyxhcj { get => _bnsfsdhyxhcj; set => _bnsfsdhyxhcj = value; }
        public string cyrs { get => _cyrs; set => _cyrs = value; }
        public string gdsl { get => _gdsl; set => _gdsl = value; }
        public string swssl { get => _swssl; set => _swssl = value; }
        public string zckjsrs { get => _zckjsrs; set => _zckjsrs = value; }
        public string lsrs { get => _lsrs; set => _lsrs = value; }
        public string cywjrs { get => _cywjrs; set => _cywjrs = value; }
        public string jbr { get => _jbr; set => _jbr = value; }
    }
}
