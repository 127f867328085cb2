using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// GZS_CLGZSNSSBB
	/// </summary>
	[Serializable]
	public class VehicleTaxReturn
	{
        /// <summary>
        /// One row of the vehicle purchase tax return. Several values are held twice, as text and
        /// as a typed value, and the two copies are never synchronised.
        /// </summary>
        public VehicleTaxReturn()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The text copy of the prepared date; the DateTime copy is the next field.
        /// </summary>
        private string _tbrq;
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
        /// The work date is held as a DateTime here and as text in the next field.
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
        /// The text copy of the quantity kept alongside the decimal one.
        /// </summary>
        private string _sl2;
        private string _jsr;
        /// <summary>
        /// The payment date is held as a DateTime here and as text in the next field.
        /// </summary>
        private DateTime? _jsrq;
        private string _jsrq2;
        private string _bz;
        private string _hc;
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        /// <summary>
        /// All numeric fields start at 0, not null, so a value never entered reads as 0.
        /// </summary>
        private decimal _zw = 0;
        private decimal _dw = 0;
        private decimal _pl = 0;
        private decimal _jdcxstyfpjg = 0;
        private decimal _qtyxpzjg = 0;
        private decimal _jwfyhj = 0;
        private decimal _gswsjg = 0;
        private decimal _gs = 0;
        private decimal _xfs = 0;
        private decimal _sbjsjg = 0;
        private decimal _hdjsjg = 0;
        private decimal _sl = 0;
        /// <summary>
        /// These tax amount fields are only stored; nothing here computes one from another.
        /// </summary>
        private decimal _ynse = 0;
        private decimal _jmse = 0;
        private decimal _snse = 0;
        private decimal _zljje = 0;
        /// <summary>
        /// The numeric spare fields start at 0, as the other amounts do.
        /// </summary>
        private decimal _bynum1 = 0;
        private decimal _bynum2 = 0;
        private decimal _bynum3 = 0;
        private decimal _bynum4 = 0;
        private decimal _bynum5 = 0;
        public int RowSerial
        {
            get { return _bxh; }
            set { _bxh = value; }
        }
        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }
        /// <summary>
        /// Read and written on its own; changing it does not update PreparedDate, and the reverse
        /// holds too.
        /// </summary>
        public string PreparedDateText
        {
            get { return _tbrq; }
            set { _tbrq = value; }
        }
        public DateTime? PreparedDate
        {
            get { return _tbrq2; }
            set { _tbrq2 = value; }
        }
        public string TaxpayerName
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        public string IdTypeName
        {
            get { return _zjmc; }
            set { _zjmc = value; }
        }
        public string IdTypeCode
        {
            get { return _zjdm; }
            set { _zjdm = value; }
        }
        public string IdNumber
        {
            get { return _zjhm; }
            set { _zjhm = value; }
        }
        public string IndustryName
        {
            get { return _hymc; }
            set { _hymc = value; }
        }
        public string IndustryCode
        {
            get { return _hydm; }
            set { _hydm = value; }
        }
        public string RegistrationTypeCode
        {
            get { return _zclxdm; }
            set { _zclxdm = value; }
        }
        public string RegistrationTypeName
        {
            get { return _zclxmc; }
            set { _zclxmc = value; }
        }
        public string ContactPhone
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }
        public string Address
        {
            get { return _dz; }
            set { _dz = value; }
        }
        public string VehicleCategoryCode
        {
            get { return _cllbdm; }
            set { _cllbdm = value; }
        }
        public string VehicleCategoryName
        {
            get { return _cllbmc; }
            set { _cllbmc = value; }
        }
        public string ManufacturerName
        {
            get { return _scqymc; }
            set { _scqymc = value; }
        }
        public string CertificateNumber
        {
            get { return _hgzbh; }
            set { _hgzbh = value; }
        }
        public string ProductModel
        {
            get { return _cpxh; }
            set { _cpxh = value; }
        }
        public string VehicleIdentificationNumber
        {
            get { return _clsbdhcjh; }
            set { _clsbdhcjh = value; }
        }
        public string EngineNumber
        {
            get { return _fdjh; }
            set { _fdjh = value; }
        }
        /// <summary>
        /// Non-nullable, so a blank weight, displacement or price reads as 0.
        /// </summary>
        public decimal FrontWeight
        {
            get { return _zw; }
            set { _zw = value; }
        }
        public decimal RearWeight
        {
            get { return _dw; }
            set { _dw = value; }
        }
        public decimal Displacement
        {
            get { return _pl; }
            set { _pl = value; }
        }
        public string InvoiceCode
        {
            get { return _jdcxstyfpdm; }
            set { _jdcxstyfpdm = value; }
        }
        public string InvoiceNumber
        {
            get { return _jdcxstyfphm; }
            set { _jdcxstyfphm = value; }
        }
        public string InvoiceName
        {
            get { return _jdcxstyfpmc; }
            set { _jdcxstyfpmc = value; }
        }
        public decimal InvoicePrice
        {
            get { return _jdcxstyfpjg; }
            set { _jdcxstyfpjg = value; }
        }
        public string OtherCertificateName
        {
            get { return _qtyxpzmc; }
            set { _qtyxpzmc = value; }
        }
        public string OtherCertificateNumber
        {
            get { return _qtyxpzhm; }
            set { _qtyxpzhm = value; }
        }
        public string OtherCertificateCode
        {
            get { return _qtyxpzdm; }
            set { _qtyxpzdm = value; }
        }
        public decimal OtherCertificatePrice
        {
            get { return _qtyxpzjg; }
            set { _qtyxpzjg = value; }
        }
        public decimal ForeignExpenseTotal
        {
            get { return _jwfyhj; }
            set { _jwfyhj = value; }
        }
        public string CustomsNumber
        {
            get { return _hgjkwszyjkshm; }
            set { _hgjkwszyjkshm = value; }
        }
        public decimal TaxOfficePrice
        {
            get { return _gswsjg; }
            set { _gswsjg = value; }
        }
        /// <summary>
        /// Held as decimal, not int, so a fractional value is accepted.
        /// </summary>
        public decimal CylinderCount
        {
            get { return _gs; }
            set { _gs = value; }
        }
        public decimal ConsumptionAmount
        {
            get { return _xfs; }
            set { _xfs = value; }
        }
        /// <summary>
        /// Has no link to WorkDateText; callers must set both when both are read.
        /// </summary>
        public DateTime? WorkDate
        {
            get { return _gzrq; }
            set { _gzrq = value; }
        }
        public string WorkDateText
        {
            get { return _gzrq2; }
            set { _gzrq2 = value; }
        }
        public decimal DeclaredPrice
        {
            get { return _sbjsjg; }
            set { _sbjsjg = value; }
        }
        public string Applicant
        {
            get { return _sqr; }
            set { _sqr = value; }
        }
        public string SellerName
        {
            get { return _smr; }
            set { _smr = value; }
        }
        public string AgentDeclarer
        {
            get { return _dlsbr; }
            set { _dlsbr = value; }
        }
        public string AgentName
        {
            get { return _dlrmc; }
            set { _dlrmc = value; }
        }
        public string HandlerName
        {
            get { return _jbrxm; }
            set { _jbrxm = value; }
        }
        public string HandlerIdTypeName
        {
            get { return _jbrzjmc; }
            set { _jbrzjmc = value; }
        }
        public string HandlerIdNumber
        {
            get { return _jbrzjhm; }
            set { _jbrzjhm = value; }
        }
        public string HandlerIdTypeCode
        {
            get { return _jbrzjdm; }
            set { _jbrzjdm = value; }
        }
        public decimal VerifiedPrice
        {
            get { return _hdjsjg; }
            set { _hdjsjg = value; }
        }
        /// <summary>
        /// The decimal quantity; QuantityText is separate text and is not parsed from it.
        /// </summary>
        public decimal Quantity
        {
            get { return _sl; }
            set { _sl = value; }
        }
        public string QuantityText
        {
            get { return _sl2; }
            set { _sl2 = value; }
        }
        /// <summary>
        /// These three keep their field abbreviations as property names; they are stored amounts
        /// with no calculation.
        /// </summary>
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
        public decimal TotalTaxAmount
        {
            get { return _zljje; }
            set { _zljje = value; }
        }
        public string Payee
        {
            get { return _jsr; }
            set { _jsr = value; }
        }
        /// <summary>
        /// Has no link to PaymentDateText; each must be set on its own.
        /// </summary>
        public DateTime? PaymentDate
        {
            get { return _jsrq; }
            set { _jsrq = value; }
        }
        public string PaymentDateText
        {
            get { return _jsrq2; }
            set { _jsrq2 = value; }
        }
        public string Remark
        {
            get { return _bz; }
            set { _bz = value; }
        }
        /// <summary>
        /// The row code is text kept apart from the int line number.
        /// </summary>
        public string RowCode
        {
            get { return _hc; }
            set { _hc = value; }
        }
        public string Spare1
        {
            get { return _by1; }
            set { _by1 = value; }
        }
        public string Spare2
        {
            get { return _by2; }
            set { _by2 = value; }
        }
        public string Spare3
        {
            get { return _by3; }
            set { _by3 = value; }
        }
        public string Spare4
        {
            get { return _by4; }
            set { _by4 = value; }
        }
        public string Spare5
        {
            get { return _by5; }
            set { _by5 = value; }
        }
        /// <summary>
        /// The numeric spares start at 0; their meaning is not set in this class.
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
