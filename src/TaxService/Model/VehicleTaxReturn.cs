/*
 * Holds one vehicle line of an annual return: row serial and line number, plate and identification
 * text, levy codes and unit basis, annual and current-year tax figures, and two independent relief
 * entries. Each property reads and writes exactly one private field with no validation or
 * computation. Decimals start at 0, so an unset amount looks like a real zero. Each property name
 * is paired with its field only inside its accessor, so that is the place to check when tracing a
 * value.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// VehicleTaxReturn:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class VehicleTaxReturn
    {
        /// <summary>
        /// Empty; the initializers have already zeroed every decimal, and strings stay null.
        /// </summary>
        public VehicleTaxReturn()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _hphm;
        private string _ccsbh;
        private string _zspm;
        private string _jsdw;
        private decimal _jsdwsl = 0;
        private decimal _dwse = 0;
        /// <summary>
        /// nynse is not computed from TaxUnitQuantity and UnitTax. With 2 and 240, it stays 0 until
        /// it is set to 480.
        /// </summary>
        private decimal _nynse = 0;
        /// <summary>
        /// The AnnualRelief, ReliefNatureCode and ReliefCertificateNo group and the AnnualRelief2
        /// group are stored separately; writing one group leaves the other untouched.
        /// </summary>
        private decimal _njmse = 0;
        private string _jmxzdm;
        private string _jmzmh;
        private decimal _dnynse = 0;
        /// <summary>
        /// CurrentPayableTax reads and writes _bnyjse, and CurrentPaidTax reads and writes _bnybse.
        /// Code that maps by property name reaches these fields through exactly those pairings.
        /// </summary>
        private decimal _bnyjse = 0;
        /// <summary>
        /// The balance is stored as given. With dnynse 480 and _bnyjse 200, _bnybse still reads 0,
        /// not 280, until it is assigned.
        /// </summary>
        private decimal _bnybse = 0;
        private string _zszm;
        private decimal _njmse1 = 0;
        private string _jmxzdm1;
        private string _jmzmh1;
        /// <summary>
        /// 报送行号
        /// </summary>
        public int RowSerial
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 类次
        /// </summary>
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 号牌号码
        /// </summary>
        public string PlateNumber
        {
            set { _hphm = value; }
            get { return _hphm; }
        }
        /// <summary>
        /// 车船识别号
        /// </summary>
        public string VehicleTaxNumber
        {
            // Held as text, so letters and leading zeros are kept; there is no format or
            // uniqueness check.
            set { _ccsbh = value; }
            get { return _ccsbh; }
        }
        /// <summary>
        /// 征收品目
        /// </summary>
        public string LevyProductName
        {
            // Stores whatever text is given in _zspm; no lookup or translation happens.
            set { _zspm = value; }
            get { return _zspm; }
        }
        /// <summary>
        /// 计税单位
        /// </summary>
        public string TaxUnit
        {
            set { _jsdw = value; }
            get { return _jsdw; }
        }
        /// <summary>
        /// 计税单位数量
        /// </summary>
        public decimal TaxUnitQuantity
        {
            set { _jsdwsl = value; }
            get { return _jsdwsl; }
        }
        /// <summary>
        /// 定额税额
        /// </summary>
        public decimal UnitTax
        {
            set { _dwse = value; }
            get { return _dwse; }
        }
        /// <summary>
        /// 年应纳税额
        /// </summary>
        public decimal nynse
        {
            set { _nynse = value; }
            get { return _nynse; }
        }
        /// <summary>
        /// 减免税额
        /// </summary>
        public decimal AnnualRelief
        {
            // Accepts any decimal. Nothing compares it with nynse or requires a ReliefNatureCode
            // when it is nonzero.
            set { _njmse = value; }
            get { return _njmse; }
        }
        /// <summary>
        /// 减免性质
        /// </summary>
        public string ReliefNatureCode
        {
            set { _jmxzdm = value; }
            get { return _jmxzdm; }
        }
        /// <summary>
        /// 减免证明号
        /// </summary>
        public string ReliefCertificateNo
        {
            set { _jmzmh = value; }
            get { return _jmzmh; }
        }
        /// <summary>
        /// 当年应纳税额
        /// </summary>
        public decimal dnynse
        {
            set { _dnynse = value; }
            get { return _dnynse; }
        }
        /// <summary>
        /// 本年已缴税额
        /// </summary>
        public decimal CurrentPayableTax
        {
            set { _bnyjse = value; }
            get { return _bnyjse; }
        }
        /// <summary>
        /// 本年应补(退)税额
        /// </summary>
        public decimal CurrentPaidTax
        {
            set { _bnybse = value; }
            get { return _bnybse; }
        }
        /// <summary>
        /// 征收子目
        /// </summary>
        public string LevyItemName
        {
            set { _zszm = value; }
            get { return _zszm; }
        }
        /// <summary>
        /// 本年度减免税额
        /// </summary>
        public decimal AnnualRelief2
        {
            set { _njmse1 = value; }
            get { return _njmse1; }
        }
        /// <summary>
        /// 本年度减免性质
        /// </summary>
        public string ReliefNatureCode2
        {
            set { _jmxzdm1 = value; }
            get { return _jmxzdm1; }
        }
        /// <summary>
        /// 本年度减免证明号
        /// </summary>
        public string ReliefCertificateNo2
        {
            set { _jmzmh1 = value; }
            get { return _jmzmh1; }
        }
        #endregion
    }
}
