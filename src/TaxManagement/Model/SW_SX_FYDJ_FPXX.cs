/*
 * Holds fifteen string values for one record in a mutable, serializable object with no logic. Each
 * property is a direct pass-through to its private field, so values are stored exactly as set and
 * all start as null. It shares the tfyuuid and djxh property names with SW_SX_FYDJ_JBXX and
 * SW_SX_FYDJ_QTZL. It also shares yxbz, lhbz, lrrDm, lrrq, xgrDm, xgrq and sjgsdq with
 * SW_SX_FYDJ_QTZL, so code that copies by property name can move those values between them.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SW_SX_FYDJ_FPXX.cs

	/// 功 能： N/A
	/// 类 名： SW_SX_FYDJ_FPXX
	/// </summary>
	[System.Serializable]
    public class SW_SX_FYDJ_FPXX
    {
        public SW_SX_FYDJ_FPXX()
        { }

        #region Model
        /// <summary>
        /// Serializable formatters persist these private fields by name; renaming any of them
        /// changes the stored shape.
        /// </summary>
        private string _jcfpqkuuid;
        private string _tfyuuid;
        private string _djxh;
        private string _jhfpzlDm;
        private string _fpDm;
        private string _fpqshm;
        private string _fpzzhm;
        private string _yxbz;
        private string _lhbz;
        private string _lrrDm;
        private string _lrrq;
        private string _xgrDm;
        private string _xgrq;
        private string _sjgsdq;
        private string _fpsl;

        public string jcfpqkuuid
        {
            set { _jcfpqkuuid = value; }
            get { return _jcfpqkuuid; }
        }
        public string tfyuuid
        {
            set { _tfyuuid = value; }
            get { return _tfyuuid; }
        }
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        public string jhfpzlDm
        {
            set { _jhfpzlDm = value; }
            get { return _jhfpzlDm; }
        }
        public string fpDm
        {
            set { _fpDm = value; }
            get { return _fpDm; }
        }
        /// <summary>
        /// fpqshm and fpzzhm are independent strings; nothing here checks one against the other or
        /// relates either to fpsl.
        /// </summary>
        public string fpqshm
        {
            set { _fpqshm = value; }
            get { return _fpqshm; }
        }
        public string fpzzhm
        {
            set { _fpzzhm = value; }
            get { return _fpzzhm; }
        }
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
        /// <summary>
        /// Held as a string; no numeric parsing or range check happens here.
        /// </summary>
        public string fpsl
        {
            set { _fpsl = value; }
            get { return _fpsl; }
        }
        #endregion Model

    }
}
