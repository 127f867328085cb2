/*
 * Holds one project row of a preferential-income detail table as serializable get/set properties:
 * two int keys, three text columns, eight decimal? amounts and eight spare text slots. The amounts
 * have no initialiser, so they are null until set, and null spreads through lifted arithmetic.
 * Nothing is computed here; NSTZE and JMSDE are stored as given rather than derived from income,
 * cost, taxes and expense.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 实体类TS_SDSAN2017_A107020_5 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_SDSAN2017_A107020_5
    {
        /// <summary>
        /// The constructor leaves RowSerial and LineNo at 0 and every other value null.
        /// </summary>
        public TS_SDSAN2017_A107020_5()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _xmmc;
        private string _yhsxmc;
        private string _yhfs;
        /// <summary>
        /// Because these are decimal?, a derived figure such as ProjectIncome - ProjectCost is null
        /// when either side is null. For example, 500m - null gives null, not 500, so coalesce with
        /// ?? 0 wherever a number is required.
        /// </summary>
        private decimal? _xmsr;
        private decimal? _xmcb;
        private decimal? _xgsf;
        private decimal? _yftqjfy;
        private decimal? _nstze;
        private decimal? _xmsdmsxm;
        private decimal? _xmsdjbxm;
        private decimal? _jmsde;
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        private string _by6;
        private string _by7;
        private string _by8;
        public int RowSerial
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LineNo
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// XMMC, NSTZE and JMSDE keep abbreviated names while their neighbours have English ones,
        /// so code that looks up properties by name must use these exact names.
        /// </summary>
        public string XMMC
        {
            set { _xmmc = value; }
            get { return _xmmc; }
        }
        public string PreferentialItemName
        {
            set { _yhsxmc = value; }
            get { return _yhsxmc; }
        }
        public string PreferentialMethod
        {
            set { _yhfs = value; }
            get { return _yhfs; }
        }
        public decimal? ProjectIncome
        {
            set { _xmsr = value; }
            get { return _xmsr; }
        }
        public decimal? ProjectCost
        {
            set { _xmcb = value; }
            get { return _xmcb; }
        }
        public decimal? RelatedTaxes
        {
            set { _xgsf = value; }
            get { return _xgsf; }
        }
        public decimal? AccruedPeriodExpense
        {
            set { _yftqjfy = value; }
            get { return _yftqjfy; }
        }
        public decimal? NSTZE
        {
            set { _nstze = value; }
            get { return _nstze; }
        }
        public decimal? ProjectExemptItem
        {
            set { _xmsdmsxm = value; }
            get { return _xmsdmsxm; }
        }
        public decimal? ProjectReducedItem
        {
            set { _xmsdjbxm = value; }
            get { return _xmsdjbxm; }
        }
        public decimal? JMSDE
        {
            set { _jmsde = value; }
            get { return _jmsde; }
        }
        /// <summary>
        /// Spare1 to Spare8 map to _by1 to _by8 in order, and this class fixes no meaning for them.
        /// </summary>
        public string Spare1
        {
            set { _by1 = value; }
            get { return _by1; }
        }
        public string Spare2
        {
            set { _by2 = value; }
            get { return _by2; }
        }
        public string Spare3
        {
            set { _by3 = value; }
            get { return _by3; }
        }
        public string Spare4
        {
            set { _by4 = value; }
            get { return _by4; }
        }
        public string Spare5
        {
            set { _by5 = value; }
            get { return _by5; }
        }
        public string Spare6
        {
            set { _by6 = value; }
            get { return _by6; }
        }
        public string Spare7
        {
            set { _by7 = value; }
            get { return _by7; }
        }
        public string Spare8
        {
            set { _by8 = value; }
            get { return _by8; }
        }
        #endregion Model

    }
}
