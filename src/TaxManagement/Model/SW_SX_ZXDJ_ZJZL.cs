/*
 * Holds fourteen string values for one record in a mutable, serializable object declared as
 * CancelRegCertificate. Each property only stores and returns its private field, so all values
 * start as null and none is validated. Its property names and types are identical to those of
 * SW_SX_FYDJ_SWZJ, so a by-name copy between the two carries every value across.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_ZXDJ_ZJZL。
    /// </summary>
	[System.Serializable]
    public class CancelRegCertificate
    {
        public CancelRegCertificate()
        { }

        #region Model

        /// <summary>
        /// Serializable formatters persist these private fields by name, so renaming one changes
        /// the stored form.
        /// </summary>
        private string _zjjcuuid;
        private string _djxh;
        private string _lcslid;
        private string _ffrq;
        private string _yxqq;
        private string _swzjzlDm;
        private string _yxqz;
        private string _swzjhm;
        private string _swzjglztDm;
        private string _lrrDm;
        private string _lrrq;
        private string _xgrDm;
        private string _xgrq;
        private string _sjgsdq;

        public string zjjcuuid
        {
            set { _zjjcuuid = value; }
            get { return _zjjcuuid; }
        }

        /// <summary>
        /// djxh has the same name and type as on the SW_SX_FYDJ_* records and
        /// MergerResultingTaxpayer.
        /// </summary>
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }

        public string lcslid
        {
            set { _lcslid = value; }
            get { return _lcslid; }
        }
 
        public string ffrq
        {
            set { _ffrq = value; }
            get { return _ffrq; }
        }

        /// <summary>
        /// yxqq and yxqz are set independently; nothing here checks their order or format.
        /// </summary>
        public string yxqq
        {
            set { _yxqq = value; }
            get { return _yxqq; }
        }

        public string swzjzlDm
        {
            set { _swzjzlDm = value; }
            get { return _swzjzlDm; }
        }

        public string yxqz
        {
            set { _yxqz = value; }
            get { return _yxqz; }
        }

        public string swzjhm
        {
            set { _swzjhm = value; }
            get { return _swzjhm; }
        }

        /// <summary>
        /// swzjglztDm accepts any string; no allowed set of values is enforced here.
        /// </summary>
        public string swzjglztDm
        {
            set { _swzjglztDm = value; }
            get { return _swzjglztDm; }
        }

        public string lrrDm
        {
            set { _lrrDm = value; }
            get { return _lrrDm; }
        }

        public string lrrq
        {
            set { _lrrq = value; }
            get { return _lrrq; }
        }

        public string xgrDm
        {
            set { _xgrDm = value; }
            get { return _xgrDm; }
        }

        public string xgrq
        {
            set { _xgrq = value; }
            get { return _xgrq; }
        }

        public string sjgsdq
        {
            set { _sjgsdq = value; }
            get { return _sjgsdq; }
        }

        #endregion Model
    }
}
