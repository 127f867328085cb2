/*
 * Holds twelve string values for one record as a mutable, serializable object with no behaviour
 * beyond storage. Each property writes and reads only its own private field, and all of them start
 * as null. Its tfyuuid and djxh names match SW_SX_FYDJ_JBXX, and its yxbz, lhbz, lrrDm, lrrq,
 * xgrDm, xgrq and sjgsdq names match SW_SX_FYDJ_FPXX.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SW_SX_FYDJ_QTZL.cs

	/// 功 能： N/A
	/// 类 名： SW_SX_FYDJ_QTZL
	/// </summary>
	[System.Serializable]
    public class SW_SX_FYDJ_QTZL
    {
        public SW_SX_FYDJ_QTZL()
        { }

        #region Model
        /// <summary>
        /// Serializable formatters persist these private fields by name, so renaming one changes
        /// the stored form.
        /// </summary>
        private string _jcqtzlqkuuid;
        private string _tfyuuid;
        private string _jcqtswzlmc;
        private string _jcqtswzlsl;
        private string _yxbz;
        private string _lhbz;
        private string _lrrDm;
        private string _lrrq;
        private string _xgrDm;
        private string _xgrq;
        private string _sjgsdq;
        private string _djxh;
        public string jcqtzlqkuuid
        {
            set { _jcqtzlqkuuid = value; }
            get { return _jcqtzlqkuuid; }
        }
        public string tfyuuid
        {
            set { _tfyuuid = value; }
            get { return _tfyuuid; }
        }
        public string jcqtswzlmc
        {
            set { _jcqtswzlmc = value; }
            get { return _jcqtswzlmc; }
        }
        /// <summary>
        /// jcqtswzlsl is a string, so no numeric parsing or range check happens on assignment.
        /// </summary>
        public string jcqtswzlsl
        {
            set { _jcqtswzlsl = value; }
            get { return _jcqtswzlsl; }
        }
        /// <summary>
        /// yxbz and lhbz accept any string; no allowed set of values is enforced here.
        /// </summary>
        public string yxbz
        {
            set { _yxbz = value; }
            get { return _yxbz; }
        }
        public string lhbz
        {
            set { _lhbz = value; }
            get { return _lhbz; }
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
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        #endregion Model

    }
}
