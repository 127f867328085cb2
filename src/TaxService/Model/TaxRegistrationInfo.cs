/*
 * Holds one record of thirty-six values: two nullable decimals (SLHDWSE, ZSL) and the rest
 * strings. Each sits behind a public property whose name is its field name upper-cased without the
 * underscore. Many fields come in _dm/_mc pairs, the same suffixes TaxCodeLookup uses for Code and
 * Name, yet each pair is stored independently and never checked against the other. Values stay as
 * text, and nothing here parses, validates or normalizes them.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// The class is serialized through its private fields, so renaming any field alters the
    /// serialized form even when the public property keeps its name.
    /// </summary>
    [Serializable]
    public class TS_SFZRDXXB
    {
        #region Model
        /// <summary>
        /// RDPZUUID and RDZSUUID are plain strings; no format is checked, so any text, empty or
        /// null, is accepted.
        /// </summary>
        private string _rdpzuuid;
        private string _djxh;
        private string _zfsbz;
        private string _rdzsuuid;
        /// <summary>
        /// ZSXM_DM and ZSXM_MC are stored separately, e.g. changing ZSXM_DM leaves ZSXM_MC with its
        /// old value, so a caller updating a code needs to set the matching name too to keep them
        /// aligned.
        /// </summary>
        private string _zsxm_dm;
        private string _zsxm_mc;
        private string _zspm_dm;
        private string _zspm_mc;
        private string _zszm_dm;
        private string _zszm_mc;
        /// <summary>
        /// RDYXQQ and RDYXQZ are strings, so any comparison between them is a text comparison;
        /// nothing here relates the two values.
        /// </summary>
        private string _rdyxqq;
        private string _rdyxqz;
        private string _hy_dm;
        private string _hy_mc;
        private string _sbqx_dm;
        private string _sbqx_mc;
        private string _nsqx_dm;
        /// <summary>
        /// SLHDWSE is one of only two nullable decimals; null means unset, while 0 is a real value.
        /// </summary>
        private decimal? _slhdwse;
        private string _yskm_dm;
        /// <summary>
        /// ZSL is a nullable decimal with no range or scale check.
        /// </summary>
        private decimal? _zsl;
        private string _ysfpbl_dm;
        private string _skgk_dm;
        private string _jkqx_dm;
        private string _jkqx_mc;
        private string _zsdlfs_dm;
        private string _zgswskfj_dm;
        /// <summary>
        /// LRR_DM, LRRQ, XGR_DM and XGRQ are set only by callers; no setter here stamps them
        /// automatically when other properties change.
        /// </summary>
        private string _lrr_dm;
        private string _lrrq;
        private string _xgr_dm;
        private string _xgrq;
        private string _sjgsdq;
        /// <summary>
        /// YXBZ is a string, so any text is accepted rather than a restricted set of values.
        /// </summary>
        private string _yxbz;
        /// <summary>
        /// SJTB_SJ, like the other text fields, defaults to null rather than an empty string.
        /// </summary>
        private string _sjtb_sj;
        private string _gfjbjg_dm;
        private string _zsxmcxbz_dm;
        private string _jfjc_dm;
        /// <summary>
        /// The empty constructor leaves every field at its default: null for all strings and for
        /// both decimals.
        /// </summary>
        public TS_SFZRDXXB()
        { }
        public string RDPZUUID
        {
            set { _rdpzuuid = value; }
            get { return _rdpzuuid; }
        }
        public string DJXH
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        public string ZFSBZ
        {
            set { _zfsbz = value; }
            get { return _zfsbz; }
        }
        public string RDZSUUID
        {
            set { _rdzsuuid = value; }
            get { return _rdzsuuid; }
        }
        public string ZSXM_DM
        {
            set { _zsxm_dm = value; }
            get { return _zsxm_dm; }
        }
        public string ZSXM_MC
        {
            set { _zsxm_mc = value; }
            get { return _zsxm_mc; }
        }
        public string ZSPM_DM
        {
            set { _zspm_dm = value; }
            get { return _zspm_dm; }
        }
        public string ZSPM_MC
        {
            set { _zspm_mc = value; }
            get { return _zspm_mc; }
        }
        public string ZSZM_DM
        {
            set { _zszm_dm = value; }
            get { return _zszm_dm; }
        }
        public string ZSZM_MC
        {
            set { _zszm_mc = value; }
            get { return _zszm_mc; }
        }
        public string RDYXQQ
        {
            set { _rdyxqq = value; }
            get { return _rdyxqq; }
        }
        public string RDYXQZ
        {
            set { _rdyxqz = value; }
            get { return _rdyxqz; }
        }
        public string HY_DM
        {
            set { _hy_dm = value; }
            get { return _hy_dm; }
        }
        public string HY_MC
        {
            set { _hy_mc = value; }
            get { return _hy_mc; }
        }
        public string SBQX_DM
        {
            set { _sbqx_dm = value; }
            get { return _sbqx_dm; }
        }
        public string SBQX_MC
        {
            set { _sbqx_mc = value; }
            get { return _sbqx_mc; }
        }
        public string NSQX_DM
        {
            set { _nsqx_dm = value; }
            get { return _nsqx_dm; }
        }
        public decimal? SLHDWSE
        {
            set { _slhdwse = value; }
            get { return _slhdwse; }
        }
        public string YSKM_DM
        {
            set { _yskm_dm = value; }
            get { return _yskm_dm; }
        }
        public decimal? ZSL
        {
            set { _zsl = value; }
            get { return _zsl; }
        }
        public string YSFPBL_DM
        {
            set { _ysfpbl_dm = value; }
            get { return _ysfpbl_dm; }
        }
        public string SKGK_DM
        {
            set { _skgk_dm = value; }
            get { return _skgk_dm; }
        }
        public string JKQX_DM
        {
            set { _jkqx_dm = value; }
            get { return _jkqx_dm; }
        }
        public string JKQX_MC
        {
            set { _jkqx_mc = value; }
            get { return _jkqx_mc; }
        }
        public string ZSDLFS_DM
        {
            set { _zsdlfs_dm = value; }
            get { return _zsdlfs_dm; }
        }
        public string ZGSWSKFJ_DM
        {
            set { _zgswskfj_dm = value; }
            get { return _zgswskfj_dm; }
        }
        public string LRR_DM
        {
            set { _lrr_dm = value; }
            get { return _lrr_dm; }
        }
        public string LRRQ
        {
            set { _lrrq = value; }
            get { return _lrrq; }
        }
        public string XGR_DM
        {
            set { _xgr_dm = value; }
            get { return _xgr_dm; }
        }
        public string XGRQ
        {
            set { _xgrq = value; }
            get { return _xgrq; }
        }
        public string SJGSDQ
        {
            set { _sjgsdq = value; }
            get { return _sjgsdq; }
        }
        public string YXBZ
        {
            set { _yxbz = value; }
            get { return _yxbz; }
        }
        public string SJTB_SJ
        {
            set { _sjtb_sj = value; }
            get { return _sjtb_sj; }
        }
        public string GFJBJG_DM
        {
            set { _gfjbjg_dm = value; }
            get { return _gfjbjg_dm; }
        }
        public string ZSXMCXBZ_DM
        {
            set { _zsxmcxbz_dm = value; }
            get { return _zsxmcxbz_dm; }
        }
        public string JFJC_DM
        {
            set { _jfjc_dm = value; }
            get { return _jfjc_dm; }
        }
        #endregion Model

    }
}
