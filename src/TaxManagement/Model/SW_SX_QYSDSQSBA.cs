/*
 * Holds one filing record as string fields behind pass-through properties, covering identifiers,
 * handler contact, acceptance details, audit stamps and status codes. No member validates or
 * derives anything, so every date and code is stored as given and unset members read as null. It
 * is marked serializable, and runtime formatters persist the private fields under their names,
 * mixed-case ones such as _lrrDm included, so renaming them changes the stored form.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_QYSDSQSBA
    {
        /// <summary>
        /// The class never generates a uuid, so a new instance has a null uuid until a caller
        /// assigns one.
        /// </summary>
        private string _uuid;
        /// <summary>
        ///uuid
        /// </summary>
        public string uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        private string _djxh;
        /// <summary>
        ///登记序号
        /// </summary>
        public string djxh
        {
            get { return _djxh; }
            set { _djxh = value; }
        }
        /// <summary>
        /// qsdjr and qsjsr are independent strings; the class does not check either one against the
        /// other.
        /// </summary>
        private string _qsdjr;
        /// <summary>
        ///qsdjr
        /// </summary>
        public string qsdjr
        {
            get { return _qsdjr; }
            set { _qsdjr = value; }
        }
        private string _qsjsr;
        /// <summary>
        ///qsjsr
        /// </summary>
        public string qsjsr
        {
            get { return _qsjsr; }
            set { _qsjsr = value; }
        }
        private string _jbr;
        /// <summary>
        ///经办人
        /// </summary>
        public string jbr
        {
            get { return _jbr; }
            set { _jbr = value; }
        }
        private string _jbrlxfs;
        /// <summary>
        ///经办人联系方式
        /// </summary>
        public string jbrlxfs
        {
            get { return _jbrlxfs; }
            set { _jbrlxfs = value; }
        }
        /// <summary>
        /// slrq and slswjg hold acceptance details only once a caller sets them.
        /// </summary>
        private string _slrq;
        /// <summary>
        ///受理日期
        /// </summary>
        public string slrq
        {
            get { return _slrq; }
            set { _slrq = value; }
        }
        private string _slswjg;
        /// <summary>
        ///受理税务机构
        /// </summary>
        public string slswjg
        {
            get { return _slswjg; }
            set { _slswjg = value; }
        }
        /// <summary>
        /// The entry and change audit fields are not stamped automatically; each stays null until a
        /// caller assigns it, and sjtbSj is likewise just stored text.
        /// </summary>
        private string _lrrDm;
        /// <summary>
        ///录入人代码
        /// </summary>
        public string lrrDm
        {
            get { return _lrrDm; }
            set { _lrrDm = value; }
        }
        private string _lrrq;
        /// <summary>
        ///录入日期
        /// </summary>
        public string lrrq
        {
            get { return _lrrq; }
            set { _lrrq = value; }
        }
        private string _xgrDm;
        /// <summary>
        ///修改人代码
        /// </summary>
        public string xgrDm
        {
            get { return _xgrDm; }
            set { _xgrDm = value; }
        }
        private string _xgrq;
        /// <summary>
        ///修改日期
        /// </summary>
        public string xgrq
        {
            get { return _xgrq; }
            set { _xgrq = value; }
        }
        private string _sjgsdq;
        /// <summary>
        ///数据归属地区
        /// </summary>
        public string sjgsdq
        {
            get { return _sjgsdq; }
            set { _sjgsdq = value; }
        }
        private string _sjtbSj;
        /// <summary>
        ///数据同步时间
        /// </summary>
        public string sjtbSj
        {
            get { return _sjtbSj; }
            set { _sjtbSj = value; }
        }
        /// <summary>
        /// yxbz and zfrDm are set independently and nothing links them, so keeping the two
        /// consistent falls to callers.
        /// </summary>
        private string _yxbz;
        /// <summary>
        ///有效标志
        /// </summary>
        public string yxbz
        {
            get { return _yxbz; }
            set { _yxbz = value; }
        }
        private string _zfrDm;
        /// <summary>
        ///作废人代码
        /// </summary>
        public string zfrDm
        {
            get { return _zfrDm; }
            set { _zfrDm = value; }
        }
        /// <summary>
        /// ynsrztDm, zxrq, qsyyDm and zgswjgsfcjqs are passed through unchanged, and no list of
        /// allowed values is defined for any of them here.
        /// </summary>
        private string _ynsrztDm;
        /// <summary>
        ///ynsrztDm
        /// </summary>
        public string ynsrztDm
        {
            get { return _ynsrztDm; }
            set { _ynsrztDm = value; }
        }
        private string _zxrq;
        /// <summary>
        ///zxrq
        /// </summary>
        public string zxrq
        {
            get { return _zxrq; }
            set { _zxrq = value; }
        }
        private string _qsyyDm;
        /// <summary>
        ///qsyyDm
        /// </summary>
        public string qsyyDm
        {
            get { return _qsyyDm; }
            set { _qsyyDm = value; }
        }
        private string _zgswjgsfcjqs;
        /// <summary>
        ///zgswjgsfcjqs
        /// </summary>
        public string zgswjgsfcjqs
        {
            get { return _zgswjgsfcjqs; }
            set { _zgswjgsfcjqs = value; }
        }

    }
}
