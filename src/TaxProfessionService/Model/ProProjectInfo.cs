/*
 * Holds twelve string values behind plain get/set properties with no checks; unset values read
 * null. Inside ProtocolInfo, each entry sits beside a single ProInfo.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class ProProjectInfo
    {
        #region 变

        private string _fwxmuuid;
        private string _xyuuid;
        private string _strdjxh;
        private string _wtrdjxh;
        private string _wtxyxxcjbh;
        private string _fwxm;
        private string _wtfwry;
        private string _lrrDm;
        private string _lrrq;
        private string _xgrDm;
        private string _sjgsdq;
        private string _sszyfwwtxmdlDm;
        #endregion

        public string fwxmuuid { get => _fwxmuuid; set => _fwxmuuid = value; }
        /// <summary>
        /// xyuuid, strdjxh, wtrdjxh and wtxyxxcjbh repeat ProInfo's xyuuid, Strdjxh, Wtrdjxh and
        /// Wtxyxxcjbh in lower case; nothing sets them from the parent, so whatever fills the list
        /// has to copy them across.
        /// </summary>
        public string xyuuid { get => _xyuuid; set => _xyuuid = value; }
        public string strdjxh { get => _strdjxh; set => _strdjxh = value; }
        public string wtrdjxh { get => _wtrdjxh; set => _wtrdjxh = value; }
        public string wtxyxxcjbh { get => _wtxyxxcjbh; set => _wtxyxxcjbh = value; }
        public string fwxm { get => _fwxm; set => _fwxm = value; }
        public string wtfwry { get => _wtfwry; set => _wtfwry = value; }
        public string lrrDm { get => _lrrDm; set => _lrrDm = value; }
        public string lrrq { get => _lrrq; set => _lrrq = value; }
        public string xgrDm { get => _xgrDm; set => _xgrDm = value; }
        public string sjgsdq { get => _sjgsdq; set => _sjgsdq = value; }
        /// <summary>
        /// sszyfwwtxmdlDm appears in ZXReport under the same spelling.
        /// </summary>
        public string sszyfwwtxmdlDm { get => _sszyfwwtxmdlDm; set => _sszyfwwtxmdlDm = value; }
    }
}
