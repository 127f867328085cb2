/*
 * Holds one row of report data: two integer keys, seven named text fields, five generic text slots
 * and five generic nullable amounts, all plain get/set properties with no checks. The ValueText
 * and ValueAmount slots carry no fixed meaning in this class, so whoever fills them decides their
 * use. Null marks unset text and amounts.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Formatter-based serialization stores these private fields by name, so renaming a field such
    /// as _sjqkjyj_mc changes the serialized shape.
    /// </summary>
    [Serializable]
    public class ShareholderChangeReport
    {
        #region Model
        private int _bxh;
        private int _lc;
        private string _bsnd;
        private string _sjqkjyj_mc;
        private string _sjqkjyj_dm;
        private string _kjssws;
        private string _bgbh;
        private string _zckjsqz;
        private string _bz;
        private string _v1;
        private string _v2;
        private string _v3;
        private string _v4;
        private string _v5;
        private decimal? _f1;
        private decimal? _f2;
        private decimal? _f3;
        private decimal? _f4;
        private decimal? _f5;
        public ShareholderChangeReport()
        { }
        public int FormSerial
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// ReportYear is a string, so any text, including non-numeric text, is accepted and nothing
        /// is parsed.
        /// </summary>
        public string ReportYear
        {
            set { _bsnd = value; }
            get { return _bsnd; }
        }
        /// <summary>
        /// OpinionName and OpinionCode follow the _mc/_dm stem pairing also used by TaxCodeLookup's
        /// Name and Code, but nothing links them: setting one leaves the other unchanged.
        /// </summary>
        public string OpinionName
        {
            set { _sjqkjyj_mc = value; }
            get { return _sjqkjyj_mc; }
        }
        public string OpinionCode
        {
            set { _sjqkjyj_dm = value; }
            get { return _sjqkjyj_dm; }
        }
        public string AccountingFirm
        {
            set { _kjssws = value; }
            get { return _kjssws; }
        }
        public string ChangeNumber
        {
            set { _bgbh = value; }
            get { return _bgbh; }
        }
        /// <summary>
        /// AccountingPeriodEnd is plain text with no format check.
        /// </summary>
        public string AccountingPeriodEnd
        {
            set { _zckjsqz = value; }
            get { return _zckjsqz; }
        }
        public string Remark
        {
            set { _bz = value; }
            get { return _bz; }
        }
        public string ValueText1
        {
            set { _v1 = value; }
            get { return _v1; }
        }
        public string ValueText2
        {
            set { _v2 = value; }
            get { return _v2; }
        }
        public string ValueText3
        {
            set { _v3 = value; }
            get { return _v3; }
        }
        public string ValueText4
        {
            set { _v4 = value; }
            get { return _v4; }
        }
        public string ValueText5
        {
            set { _v5 = value; }
            get { return _v5; }
        }
        /// <summary>
        /// ValueAmount1 through ValueAmount5 are nullable, so a slot left unset reads null instead
        /// of 0.
        /// </summary>
        public decimal? ValueAmount1
        {
            set { _f1 = value; }
            get { return _f1; }
        }
        public decimal? ValueAmount2
        {
            set { _f2 = value; }
            get { return _f2; }
        }
        public decimal? ValueAmount3
        {
            set { _f3 = value; }
            get { return _f3; }
        }
        public decimal? ValueAmount4
        {
            set { _f4 = value; }
            get { return _f4; }
        }
        public decimal? ValueAmount5
        {
            set { _f5 = value; }
            get { return _f5; }
        }
        #endregion Model

    }
}
