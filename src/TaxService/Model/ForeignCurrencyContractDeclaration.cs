/*
 * Carries one serializable row holding taxpayer, country, income project and contract fields
 * alongside amounts in RMB and in a foreign currency, with a rate and several derived-looking
 * totals. All state sits in the private fields declared at the top, and each property is a bare
 * get/set over one of them. Nothing here converts currency, totals amounts or applies the rate.
 * The existing comments mark some fields as required, but no code here enforces that.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Runtime serialization stores the private fields rather than the properties, so field names
    /// and types define the serialized shape.
    /// </summary>
    [Serializable]
    public class ForeignCurrencyContractDeclaration
    {
        /// <summary>
        /// All backing fields are declared together here; the strings start null and the decimals
        /// start at 0, so a fresh instance reports 0 for every amount and null for every text
        /// field.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _nsrsbh;
        private string _nsrmc;
        private string _gjmc;
        private string _gjdm;
        private string _sdxmmc;
        private string _sdxmdm;
        private string _hth;
        private string _htmc;
        /// <summary>
        /// SigningDate stays a string, so the date is neither parsed nor validated when it is set.
        /// </summary>
        private string _qdrq;
        private decimal _rmbje = 0;
        private string _wbmc;
        private string _wbdm;
        private decimal _wbje = 0;
        /// <summary>
        /// _hl, _wbje and _zrmb are independent: setting ForeignCurrencyAmount to 100 and
        /// ExchangeRate to 7 still leaves RmbEquivalent at 0 until RmbEquivalent is assigned
        /// itself.
        /// </summary>
        private decimal _hl = 0;
        private decimal _zrmb = 0;
        private decimal _rmbhj = 0;
        private decimal _kce = 0;
        private decimal _ynssde = 0;
        private decimal _sl = 0;
        private decimal _kjsde = 0;

        /// <summary>
        /// 行次
        /// </summary>
        public int SerialNumber
        {
            get { return _bxh; }
            set { _bxh = value; }
        }
        /// <summary>
        /// 列次
        /// </summary>
        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }
        /// <summary>
        /// 纳税人识别码（必填）
        /// </summary>
        public string TaxpayerId
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// 纳税人名称(必填)
        /// </summary>
        public string TaxpayerName
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        /// <summary>
        /// 国家
        /// </summary>
        public string CountryName
        {
            get { return _gjmc; }
            set { _gjmc = value; }
        }
        /// <summary>
        /// 国家代码
        /// </summary>
        public string CountryCode
        {
            get { return _gjdm; }
            set { _gjdm = value; }
        }
        /// <summary>
        /// 所得项目名称（必填）
        /// </summary>
        public string ProjectName
        {
            get { return _sdxmmc; }
            set { _sdxmmc = value; }
        }
        /// <summary>
        /// 所得项目代码（必填）
        /// </summary>
        public string ProjectCode
        {
            get { return _sdxmdm; }
            set { _sdxmdm = value; }
        }
        /// <summary>
        /// 合同号（必填）
        /// </summary> 
        public string ContractNumber
        {
            get { return _hth; }
            set { _hth = value; }
        }
        /// <summary>
        /// 合同名称(必填)
        /// </summary>
        public string ContractName
        {
            get { return _htmc; }
            set { _htmc = value; }
        }
        /// <summary>
        /// 签订日期
        /// </summary>
        public string SigningDate
        {
            get { return _qdrq; }
            set { _qdrq = value; }
        }
        /// <summary>
        /// 人民币金额（必填）
        /// </summary>
        public decimal RMBJE
        {
            get { return _rmbje; }
            set { _rmbje = value; }
        }
        /// <summary>
        /// 外币名称
        /// </summary>
        public string ForeignCurrencyName
        {
            get { return _wbmc; }
            set { _wbmc = value; }
        }
        /// <summary>
        /// 外币代码
        /// </summary>
        public string ForeignCurrencyCode
        {
            get { return _wbdm; }
            set { _wbdm = value; }
        }
        /// <summary>
        /// 外币金额
        /// </summary>
        public decimal ForeignCurrencyAmount
        {
            get { return _wbje; }
            set { _wbje = value; }
        }
        /// <summary>
        /// 汇率
        /// </summary>
        public decimal ExchangeRate
        {
            get { return _hl; }
            set { _hl = value; }
        }
        /// <summary>
        /// 折合人民币（必填）
        /// </summary>
        public decimal RmbEquivalent
        {
            get { return _zrmb; }
            set { _zrmb = value; }
        }
        /// <summary>
        /// 人民币合计(必填)
        /// </summary>
        public decimal RmbTotal
        {
            get { return _rmbhj; }
            set { _rmbhj = value; }
        }
        /// <summary>
        /// DeductibleAmount has no summary; like the other decimals, it accepts any value,
        /// including negatives, without a check.
        /// </summary>
        public decimal DeductibleAmount
        {
            get { return _kce; }
            set { _kce = value; }
        }
        /// <summary>
        /// 应纳税所得额（必填）
        /// </summary>
        public decimal YNSSDE
        {
            get { return _ynssde; }
            set { _ynssde = value; }
        }
        /// <summary>
        /// 税率（必填）
        /// </summary>
        public decimal TaxRate
        {
            // The rate is stored as given. Nothing fixes whether it is a fraction such as 0.1 or a
            // percentage such as 10, and nothing in this class multiplies it by YNSSDE.
            get { return _sl; }
            set { _sl = value; }
        }
        /// <summary>
        /// AccountedTaxableIncome is likewise only stored and is never derived from TaxRate or the
        /// other amounts.
        /// </summary>
        public decimal AccountedTaxableIncome
        {
            get { return _kjsde; }
            set { _kjsde = value; }
        }
    }
}
