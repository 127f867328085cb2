/*
 * Holds six string values behind plain get/set properties with no checks; unset values read null.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
   public class ZXReport
    {
        #region 变量
        private string _jsje1;
        private string _ywwcrq;
        private string _fwqkzy;
        private string _sszyfwwtxmdlDm;
        private string _jbr;
        private string _wtxm;
        #endregion
        /// <summary>
        /// None of these is parsed or validated, so jsje1 or ywwcrq may hold any text;
        /// sszyfwwtxmdlDm has the same name as ProProjectInfo's property.
        /// </summary>
        public string jsje1 { get => _jsje1; set => _jsje1 = value; }
        public string ywwcrq { get => _ywwcrq; set => _ywwcrq = value; }
        public string fwqkzy { get => _fwqkzy; set => _fwqkzy = value; }
        public string sszyfwwtxmdlDm { get => _sszyfwwtxmdlDm; set => _sszyfwwtxmdlDm = value; }
        public string jbr { get => _jbr; set => _jbr = value; }
        public string wtxm { get => _wtxm; set => _wtxm = value; }
      
    }
}
