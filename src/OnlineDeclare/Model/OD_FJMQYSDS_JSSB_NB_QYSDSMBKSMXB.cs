/*
 * Carries one schedule row as a serializable record: placement in BXH and LC, a text HC, two ND
 * values of different types, and a set of nullable amounts. Each property is a direct field
 * accessor, so no amount is derived from another and nothing keeps the fields consistent.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// FJMQYSDS_JSSB_NB_QYSDSMBKSMXB
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB
	{
        public OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// HC is a string and LC an int, and nothing keeps them in step, so code that matches rows
        /// has to pick which one it keys on.
        /// </summary>
        private string _hc;
        private string _xm;
        private string _nd1;
        /// <summary>
        /// ND2 is a nullable DateTime while ND1 is a string, so a row can hold either value, both
        /// or neither.
        /// </summary>
        private DateTime? _nd2;
        /// <summary>
        /// Every amount from here on is decimal? and starts as null. Null and 0 stay distinct, and
        /// a C# sum such as null + 5 yields null.
        /// </summary>
        private decimal? _nstzhsd;
        private decimal? _dnkmbdkse;
        private decimal? _qsind_yqndksymbe;
        private decimal? _qsannd_yqndksymbe;
        private decimal? _qernd_yqndksymbe;
        private decimal? _qyind_yqndksymbe;
        /// <summary>
        /// HJ_YQNDKSYMBE is stored, not computed. Assigning any of the four QSiND, QSanND, QErND or
        /// QYiND amounts leaves it unchanged, so it matches them only if the caller sets it to
        /// match.
        /// </summary>
        private decimal? _hj_yqndksymbe;
        private decimal? _bndsjmbdyqndkse;
        private decimal? _kjzyhndmbdkse;
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string HC
        {
            set { _hc = value; }
            get { return _hc; }
        }
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// Setting this does not change ND2, and the reverse holds too.
        /// </summary>
        public string ND1
        {
            set { _nd1 = value; }
            get { return _nd1; }
        }
        public DateTime? ND2
        {
            set { _nd2 = value; }
            get { return _nd2; }
        }
        public decimal? NSTZHSD
        {
            set { _nstzhsd = value; }
            get { return _nstzhsd; }
        }
        public decimal? DNKMBDKSE
        {
            set { _dnkmbdkse = value; }
            get { return _dnkmbdkse; }
        }
        /// <summary>
        /// These property names use mixed case while their fields are all lower case, so a
        /// serializer that reads properties and one that reads fields emit different names.
        /// </summary>
        public decimal? QSiND_YQNDKSYMBE
        {
            set { _qsind_yqndksymbe = value; }
            get { return _qsind_yqndksymbe; }
        }
        public decimal? QSanND_YQNDKSYMBE
        {
            set { _qsannd_yqndksymbe = value; }
            get { return _qsannd_yqndksymbe; }
        }
        public decimal? QErND_YQNDKSYMBE
        {
            set { _qernd_yqndksymbe = value; }
            get { return _qernd_yqndksymbe; }
        }
        public decimal? QYiND_YQNDKSYMBE
        {
            set { _qyind_yqndksymbe = value; }
            get { return _qyind_yqndksymbe; }
        }
        public decimal? HJ_YQNDKSYMBE
        {
            set { _hj_yqndksymbe = value; }
            get { return _hj_yqndksymbe; }
        }
        public decimal? BNDSJMBDYQNDKSE
        {
            set { _bndsjmbdyqndkse = value; }
            get { return _bndsjmbdyqndkse; }
        }
        public decimal? KJZYHNDMBDKSE
        {
            set { _kjzyhndmbdkse = value; }
            get { return _kjzyhndmbdkse; }
        }
        public string BY1
        {
            set { _by1 = value; }
            get { return _by1; }
        }
        public string BY2
        {
            set { _by2 = value; }
            get { return _by2; }
        }
        public string BY3
        {
            set { _by3 = value; }
            get { return _by3; }
        }
        public string BY4
        {
            set { _by4 = value; }
            get { return _by4; }
        }
        public string BY5
        {
            set { _by5 = value; }
            get { return _by5; }
        }
        #endregion Model

	}
}
