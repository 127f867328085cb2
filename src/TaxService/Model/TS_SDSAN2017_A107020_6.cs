/*
 * Holds one row of item data: integer keys, three descriptive strings, eight nullable decimal
 * amounts and eight reserve strings, each behind a plain property. Three properties, XMMC, NSTZE
 * and JMSDE, keep the raw field names while the rest use English names, so any code matching by
 * property name sees both styles. No amount is derived from the others, and a null amount means
 * the cell was never set.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public partial class TS_SDSAN2017_A107020_6
	{
		public TS_SDSAN2017_A107020_6()
		{}
        #region Model
        private int _bxh;
        private int _lc;
        private string _xmmc;
        private string _yhsxmc;
        private string _yhfs;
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

        public int FormSerial
        {
            get { return _bxh; }
            set { _bxh=value; }
        }
        public int LineNumber
        {
            get { return _lc; }
            set { _lc=value; }
        }
        public string XMMC
        {
            get { return _xmmc; }
            set { _xmmc = value; }
        }
        public string PreferentialItemName
        {
            get { return _yhsxmc; }
            set { _yhsxmc = value; }
        }
        /// <summary>
        /// PreferentialMethod is free text; no set of allowed values is checked.
        /// </summary>
        public string PreferentialMethod
        {
            get { return _yhfs; }
            set { _yhfs = value; }
        }
        /// <summary>
        /// ProjectRevenue, ProjectCost, RelatedTaxes and PrepaidPeriodExpense are separate inputs
        /// that NSTZE is not computed from, e.g. setting revenue to 100 and cost to 60 leaves NSTZE
        /// null.
        /// </summary>
        public decimal? ProjectRevenue
        {
            get { return _xmsr; }
            set { _xmsr = value; }
        }
        public decimal? ProjectCost
        {
            get { return _xmcb; }
            set { _xmcb = value; }
        }

        public decimal? RelatedTaxes
        {
            get { return _xgsf; }
            set { _xgsf = value; }
        }
        public decimal? PrepaidPeriodExpense
        {
            get { return _yftqjfy; }
            set { _yftqjfy = value; }
        }
        public decimal? NSTZE
        {
            get { return _nstze; }
            set { _nstze = value; }
        }
        /// <summary>
        /// ProjectSdMainItem and ProjectSdBasicItem are stored side by side, and no rule here ties
        /// them to JMSDE.
        /// </summary>
        public decimal? ProjectSdMainItem
        {
            get { return _xmsdmsxm; }
            set { _xmsdmsxm = value; }
        }
        public decimal? ProjectSdBasicItem
        {
            get { return _xmsdjbxm; }
            set { _xmsdjbxm = value; }
        }
        /// <summary>
        /// JMSDE is nullable like the other amounts, so C# arithmetic on it lifts to null when it
        /// is unset, e.g. null + 5 yields null.
        /// </summary>
        public decimal? JMSDE
        {
            get { return _jmsde; }
            set { _jmsde = value; }
        }
        /// <summary>
        /// Reserve1 through Reserve8 default to null and accept any text.
        /// </summary>
        public string Reserve1
        {
            get { return _by1; }
            set { _by1 = value; }
        }
        public string Reserve2
        {
            get { return _by2; }
            set { _by2 = value; }
        }
        public string Reserve3
        {
            get { return _by3; }
            set { _by3 = value; }
        }
        public string Reserve4
        {
            get { return _by4; }
            set { _by4 = value; }
        }
        public string Reserve5
        {
            get { return _by5; }
            set { _by5 = value; }
        }
        public string Reserve6
        {
            get { return _by6; }
            set { _by6 = value; }
        }
        public string Reserve7
        {
            get { return _by7; }
            set { _by7 = value; }
        }
        public string Reserve8
        {
            get { return _by8; }
            set { _by8 = value; }
        }
        #endregion Model
	}
}
