/*
 * Holds a single form as a flat bag of values: BXH and LC as ints, many strings, three nullable
 * dates and a block of decimals, each read and written through a plain get/set pair with no
 * validation or side effects. Nothing is derived here; amounts such as YNSE, JMSE and SNSE are
 * stored as given, so any rule relating them must be kept by whatever sets them. Being
 * [Serializable], its private fields rather than its properties make up the serialized form for
 * serializers that honour the attribute, such as BinaryFormatter, so renaming a field changes that
 * form.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// GZS_CLGZSNSSBB
	/// </summary>
	[Serializable]
	public class OD_GZS_CLGZSNSSBB
	{
        /// <summary>
        /// Leaves every field at its initializer or default: the strings and the three DateTime?
        /// fields null, BXH and LC at 0, and every decimal at 0.
        /// </summary>
        public OD_GZS_CLGZSNSSBB()
        { }
        #region Model
        /// <summary>
        /// An unset key reads as 0, the same as a key deliberately set to 0, so this object cannot
        /// tell a caller whether BXH or LC was ever assigned.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Here TBRQ is the string and TBRQ2 the DateTime?, the opposite of the GZRQ/GZRQ2 and
        /// JSRQ/JSRQ2 pairs, where the unsuffixed member holds the date; code copying between pairs
        /// must not assume one pattern.
        /// </summary>
        private string _tbrq;
        /// <summary>
        /// Nullable, so null marks an unset date instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _tbrq2;
        private string _nsrmc;
        private string _zjmc;
        private string _zjdm;
        private string _zjhm;
        private string _hymc;
        private string _hydm;
        private string _zclxdm;
        private string _zclxmc;
        private string _lxdh;
        private string _dz;
        private string _cllbdm;
        private string _cllbmc;
        private string _scqymc;
        private string _hgzbh;
        private string _cpxh;
        private string _clsbdhcjh;
        private string _fdjh;
        private string _jdcxstyfpdm;
        private string _jdcxstyfphm;
        private string _jdcxstyfpmc;
        private string _qtyxpzmc;
        private string _qtyxpzhm;
        private string _qtyxpzdm;
        private string _hgjkwszyjkshm;
        /// <summary>
        /// GZRQ and JSRQ default to null and their string twins do too, so a new instance has
        /// neither form of either date filled.
        /// </summary>
        private DateTime? _gzrq;
        private string _gzrq2;
        private string _sqr;
        private string _smr;
        private string _dlsbr;
        private string _dlrmc;
        private string _jbrxm;
        private string _jbrzjmc;
        private string _jbrzjhm;
        private string _jbrzjdm;
        /// <summary>
        /// _sl2 is declared among the strings while its decimal partner _sl sits in the numeric
        /// block below; nothing links the two.
        /// </summary>
        private string _sl2;
        private string _jsr;
        private DateTime? _jsrq;
        private string _jsrq2;
        private string _bz;
        private string _hc;
        /// <summary>
        /// BY1 to BY5 are five free strings and BYNum1 to BYNum5 five decimals; this class gives
        /// them no meaning or rule and stores whatever is set.
        /// </summary>
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        /// <summary>
        /// Every decimal starts at 0 through its initializer, which the type default would also
        /// give; an amount never set therefore reads as 0 and cannot be told apart from a real
        /// zero.
        /// </summary>
        private decimal _zw = 0;
        private decimal _dw = 0;
        private decimal _pl = 0;
        /// <summary>
        /// The JDCXSTYFP and QTYXPZ groups each pair string fields with a decimal, JDCXSTYFPJG and
        /// QTYXPZJG; the decimal is never parsed from any of the strings.
        /// </summary>
        private decimal _jdcxstyfpjg = 0;
        private decimal _qtyxpzjg = 0;
        private decimal _jwfyhj = 0;
        private decimal _gswsjg = 0;
        private decimal _gs = 0;
        private decimal _xfs = 0;
        /// <summary>
        /// SBJSJG and HDJSJG are two separate decimals; nothing here chooses between them or copies
        /// one into the other.
        /// </summary>
        private decimal _sbjsjg = 0;
        private decimal _hdjsjg = 0;
        private decimal _sl = 0;
        /// <summary>
        /// YNSE, JMSE, SNSE and ZLJJE are stored on their own: setting YNSE to 500 and JMSE to 100
        /// leaves SNSE at 0 until it is set, since no member subtracts one from another.
        /// </summary>
        private decimal _ynse = 0;
        private decimal _jmse = 0;
        private decimal _snse = 0;
        private decimal _zljje = 0;
        private decimal _bynum1 = 0;
        private decimal _bynum2 = 0;
        private decimal _bynum3 = 0;
        private decimal _bynum4 = 0;
        private decimal _bynum5 = 0;
        /// <summary>
        /// Any int is accepted, including 0 and negatives.
        /// </summary>
        public int BXH
        {
            get { return _bxh; }
            set { _bxh = value; }
        }
        public int LC
        {
            get { return _lc; }
            set { _lc = value; }
        }
        /// <summary>
        /// Read and written on its own; changing it does not update TBRQ2, and the reverse
        /// holds too.
        /// </summary>
        public string TBRQ
        {
            get { return _tbrq; }
            set { _tbrq = value; }
        }
        /// <summary>
        /// Returns null until set; a caller reading .Value must check HasValue first or get an
        /// InvalidOperationException.
        /// </summary>
        public DateTime? TBRQ2
        {
            get { return _tbrq2; }
            set { _tbrq2 = value; }
        }
        public string NSRMC
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        /// <summary>
        /// ZJMC, ZJDM and ZJHM are stored apart with no lookup filling one from another; the
        /// JBRZJMC, JBRZJHM and JBRZJDM strings further down work the same way.
        /// </summary>
        public string ZJMC
        {
            get { return _zjmc; }
            set { _zjmc = value; }
        }
        public string ZJDM
        {
            get { return _zjdm; }
            set { _zjdm = value; }
        }
        public string ZJHM
        {
            get { return _zjhm; }
            set { _zjhm = value; }
        }
        public string HYMC
        {
            get { return _hymc; }
            set { _hymc = value; }
        }
        public string HYDM
        {
            get { return _hydm; }
            set { _hydm = value; }
        }
        public string ZCLXDM
        {
            get { return _zclxdm; }
            set { _zclxdm = value; }
        }
        public string ZCLXMC
        {
            get { return _zclxmc; }
            set { _zclxmc = value; }
        }
        public string LXDH
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }
        public string DZ
        {
            get { return _dz; }
            set { _dz = value; }
        }
        public string CLLBDM
        {
            get { return _cllbdm; }
            set { _cllbdm = value; }
        }
        public string CLLBMC
        {
            get { return _cllbmc; }
            set { _cllbmc = value; }
        }
        public string SCQYMC
        {
            get { return _scqymc; }
            set { _scqymc = value; }
        }
        public string HGZBH
        {
            get { return _hgzbh; }
            set { _hgzbh = value; }
        }
        public string CPXH
        {
            get { return _cpxh; }
            set { _cpxh = value; }
        }
        public string CLSBDHCJH
        {
            get { return _clsbdhcjh; }
            set { _clsbdhcjh = value; }
        }
        public string FDJH
        {
            get { return _fdjh; }
            set { _fdjh = value; }
        }
        /// <summary>
        /// ZW, DW and PL take any decimal, negatives included; no unit or range is checked.
        /// </summary>
        public decimal ZW
        {
            get { return _zw; }
            set { _zw = value; }
        }
        public decimal DW
        {
            get { return _dw; }
            set { _dw = value; }
        }
        public decimal PL
        {
            get { return _pl; }
            set { _pl = value; }
        }
        public string JDCXSTYFPDM
        {
            get { return _jdcxstyfpdm; }
            set { _jdcxstyfpdm = value; }
        }
        public string JDCXSTYFPHM
        {
            get { return _jdcxstyfphm; }
            set { _jdcxstyfphm = value; }
        }
        public string JDCXSTYFPMC
        {
            get { return _jdcxstyfpmc; }
            set { _jdcxstyfpmc = value; }
        }
        public decimal JDCXSTYFPJG
        {
            get { return _jdcxstyfpjg; }
            set { _jdcxstyfpjg = value; }
        }
        public string QTYXPZMC
        {
            get { return _qtyxpzmc; }
            set { _qtyxpzmc = value; }
        }
        public string QTYXPZHM
        {
            get { return _qtyxpzhm; }
            set { _qtyxpzhm = value; }
        }
        public string QTYXPZDM
        {
            get { return _qtyxpzdm; }
            set { _qtyxpzdm = value; }
        }
        public decimal QTYXPZJG
        {
            get { return _qtyxpzjg; }
            set { _qtyxpzjg = value; }
        }
        /// <summary>
        /// JWFYHJ is stored as given; no member adds other amounts into it.
        /// </summary>
        public decimal JWFYHJ
        {
            get { return _jwfyhj; }
            set { _jwfyhj = value; }
        }
        public string HGJKWSZYJKSHM
        {
            get { return _hgjkwszyjkshm; }
            set { _hgjkwszyjkshm = value; }
        }
        /// <summary>
        /// GSWSJG, GS and XFS are independent: changing GS or XFS does not alter GSWSJG, and the
        /// reverse.
        /// </summary>
        public decimal GSWSJG
        {
            get { return _gswsjg; }
            set { _gswsjg = value; }
        }
        public decimal GS
        {
            get { return _gs; }
            set { _gs = value; }
        }
        public decimal XFS
        {
            get { return _xfs; }
            set { _xfs = value; }
        }
        /// <summary>
        /// Has no link to GZRQ2; callers must set both when both are read.
        /// </summary>
        public DateTime? GZRQ
        {
            get { return _gzrq; }
            set { _gzrq = value; }
        }
        /// <summary>
        /// Holds text in whatever format the caller wrote; no date format is enforced or checked.
        /// </summary>
        public string GZRQ2
        {
            get { return _gzrq2; }
            set { _gzrq2 = value; }
        }
        public decimal SBJSJG
        {
            get { return _sbjsjg; }
            set { _sbjsjg = value; }
        }
        public string SQR
        {
            get { return _sqr; }
            set { _sqr = value; }
        }
        public string SMR
        {
            get { return _smr; }
            set { _smr = value; }
        }
        public string DLSBR
        {
            get { return _dlsbr; }
            set { _dlsbr = value; }
        }
        public string DLRMC
        {
            get { return _dlrmc; }
            set { _dlrmc = value; }
        }
        public string JBRXM
        {
            get { return _jbrxm; }
            set { _jbrxm = value; }
        }
        public string JBRZJMC
        {
            get { return _jbrzjmc; }
            set { _jbrzjmc = value; }
        }
        public string JBRZJHM
        {
            get { return _jbrzjhm; }
            set { _jbrzjhm = value; }
        }
        public string JBRZJDM
        {
            get { return _jbrzjdm; }
            set { _jbrzjdm = value; }
        }
        public decimal HDJSJG
        {
            get { return _hdjsjg; }
            set { _hdjsjg = value; }
        }
        /// <summary>
        /// The decimal quantity; SL2 is separate text and is not parsed from it.
        /// </summary>
        public decimal SL
        {
            get { return _sl; }
            set { _sl = value; }
        }
        public string SL2
        {
            get { return _sl2; }
            set { _sl2 = value; }
        }
        public decimal YNSE
        {
            get { return _ynse; }
            set { _ynse = value; }
        }
        public decimal JMSE
        {
            get { return _jmse; }
            set { _jmse = value; }
        }
        public decimal SNSE
        {
            get { return _snse; }
            set { _snse = value; }
        }
        public decimal ZLJJE
        {
            get { return _zljje; }
            set { _zljje = value; }
        }
        public string JSR
        {
            get { return _jsr; }
            set { _jsr = value; }
        }
        /// <summary>
        /// Has no link to JSRQ2; each must be set on its own.
        /// </summary>
        public DateTime? JSRQ
        {
            get { return _jsrq; }
            set { _jsrq = value; }
        }
        public string JSRQ2
        {
            get { return _jsrq2; }
            set { _jsrq2 = value; }
        }
        /// <summary>
        /// BZ and HC accept null, empty or text of any length; no trimming or limit applies.
        /// </summary>
        public string BZ
        {
            get { return _bz; }
            set { _bz = value; }
        }
        public string HC
        {
            get { return _hc; }
            set { _hc = value; }
        }
        public string BY1
        {
            get { return _by1; }
            set { _by1 = value; }
        }
        public string BY2
        {
            get { return _by2; }
            set { _by2 = value; }
        }
        public string BY3
        {
            get { return _by3; }
            set { _by3 = value; }
        }
        public string BY4
        {
            get { return _by4; }
            set { _by4 = value; }
        }
        public string BY5
        {
            get { return _by5; }
            set { _by5 = value; }
        }
        /// <summary>
        /// Starts at 0 like every decimal here, while BY1 to BY5 start null.
        /// </summary>
        public decimal BYNum1
        {
            get { return _bynum1; }
            set { _bynum1 = value; }
        }
        public decimal BYNum2
        {
            get { return _bynum2; }
            set { _bynum2 = value; }
        }
        public decimal BYNum3
        {
            get { return _bynum3; }
            set { _bynum3 = value; }
        }
        public decimal BYNum4
        {
            get { return _bynum4; }
            set { _bynum4 = value; }
        }
        public decimal BYNum5
        {
            get { return _bynum5; }
            set { _bynum5 = value; }
        }
        #endregion Model

	}
}
