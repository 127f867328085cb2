/*
 * Holds twenty-one string values for one record in a mutable, serializable object declared as
 * CancelRegBasicInfo rather than under the file's name. Every property is a direct pass-through to
 * its private field, so all values start as null and nothing is parsed, trimmed or checked on
 * assignment. Several values come in pairs that the class keeps entirely separate.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_ZXDJ_JBXX。
    /// </summary>
	[System.Serializable]
    public class CancelRegBasicInfo
    {
        public CancelRegBasicInfo()
        { }

        #region Model
        /// <summary>
        /// Serializable formatters persist these private fields by name, so renaming one changes
        /// the stored form of the object.
        /// </summary>
        private string _zxyy;
        private string _zxyy_dm;
        private string _hblx;
        private string _hblx_dm;
        private string _sfbdfxs;
        private string _zxyysm;
        private string _xzqhmc;
        private string _xzqhdm;
        private string _qddzgswjgmc;
        private string _qddzgswjgdm;
        private string _bdhdz;
        private string _sjswzjsl;
        private string _pzjg;
        private string _pzwh;
        private string _pzrq;
        private string _xnsrsbh;
        private string _xnsrmc;
        private string _xnsrzgswjg;
        private string _xdjxh;
        private string _jbr;
        private string _sqrq;
        /// <summary>
        /// zxyy/zxyy_dm, hblx/hblx_dm, xzqhmc/xzqhdm and qddzgswjgmc/qddzgswjgdm are stored
        /// independently. Setting either member of a pair leaves the other unchanged, so a caller
        /// that changes one must also set its partner to keep them consistent.
        /// </summary>
        public string zxyy
        {
            set { _zxyy = value; }
            get { return _zxyy; }
        }

        public string zxyy_dm
        {
            set { _zxyy_dm = value; }
            get { return _zxyy_dm; }
        }

        public string hblx
        {
            set { _hblx = value; }
            get { return _hblx; }
        }

        public string hblx_dm
        {
            set { _hblx_dm = value; }
            get { return _hblx_dm; }
        }

        /// <summary>
        /// sfbdfxs accepts any string; no fixed set of values is enforced.
        /// </summary>
        public string sfbdfxs
        {
            set { _sfbdfxs = value; }
            get { return _sfbdfxs; }
        }

        public string zxyysm
        {
            set { _zxyysm = value; }
            get { return _zxyysm; }
        }

        public string xzqhmc
        {
            set { _xzqhmc = value; }
            get { return _xzqhmc; }
        }

        public string xzqhdm
        {
            set { _xzqhdm = value; }
            get { return _xzqhdm; }
        }

        public string qddzgswjgmc
        {
            set { _qddzgswjgmc = value; }
            get { return _qddzgswjgmc; }
        }

        public string qddzgswjgdm
        {
            set { _qddzgswjgdm = value; }
            get { return _qddzgswjgdm; }
        }

        public string bdhdz
        {
            set { _bdhdz = value; }
            get { return _bdhdz; }
        }

        /// <summary>
        /// sjswzjsl is a string, so no numeric parsing or range check happens here.
        /// </summary>
        public string sjswzjsl
        {
            set { _sjswzjsl = value; }
            get { return _sjswzjsl; }
        }

        public string pzjg
        {
            set { _pzjg = value; }
            get { return _pzjg; }
        }

        public string pzwh
        {
            set { _pzwh = value; }
            get { return _pzwh; }
        }

        /// <summary>
        /// pzrq is stored verbatim with no format conversion.
        /// </summary>
        public string pzrq
        {
            set { _pzrq = value; }
            get { return _pzrq; }
        }

        /// <summary>
        /// xnsrsbh, xnsrmc, xnsrzgswjg and xdjxh are four more independent setters; nothing here
        /// requires them to be filled together.
        /// </summary>
        public string xnsrsbh
        {
            set { _xnsrsbh = value; }
            get { return _xnsrsbh; }
        }

        public string xnsrmc
        {
            set { _xnsrmc = value; }
            get { return _xnsrmc; }
        }

        public string xnsrzgswjg
        {
            set { _xnsrzgswjg = value; }
            get { return _xnsrzgswjg; }
        }

        public string xdjxh
        {
            set { _xdjxh = value; }
            get { return _xdjxh; }
        }

        public string jbr
        {
            set { _jbr = value; }
            get { return _jbr; }
        }

        public string sqrq
        {
            set { _sqrq = value; }
            get { return _sqrq; }
        }
        #endregion Model
    }
}
