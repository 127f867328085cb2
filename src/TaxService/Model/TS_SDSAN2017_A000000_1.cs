/*
 * Holds one row of answers as typed fields: integer keys, several nullable int flags and codes,
 * nullable decimals, free text and eight reserve strings. Each backing field carries a numeric
 * suffix after its stem. Fields that share a suffix, such as _ssgs1108 and _ssgs2108, are exposed
 * as a pair of properties with different types. All members are simple pass-throughs, and nullable
 * types keep an unanswered item (null) apart from 0.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public partial class TS_SDSAN2017_A000000_1
	{
		public TS_SDSAN2017_A000000_1()
		{}
		#region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// CooperativeEnterpriseFlag and the other int? flags accept any integer; nothing restricts
        /// them to 0 or 1.
        /// </summary>
        private int? _hznsqy101;
        /// <summary>
        /// TechnologyInvestmentRatio is stored as given with no range check, so 0.3 and 30 are both
        /// accepted.
        /// </summary>
        private decimal? _jzjnbl101;
        private string _sshymxdm102;
        private decimal? _zcze103;
        private decimal? _cyrs104;
        private int? _gjxzjzhy105;
        private int? _fylzz106;
        private int? _czjwgljy107;
        private int? _ssgs1108;
        private string _ssgs2108;
        private int? _csgqtzyw109;
        private string _sykjzz1110;
        private int? _sykjzz2110;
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
            set { _bxh = value; }
        }
        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }
        public int? CooperativeEnterpriseFlag
        {
            get { return _hznsqy101; }
            set { _hznsqy101 = value; }
        }
        public decimal? TechnologyInvestmentRatio
        {
            get { return _jzjnbl101; }
            set { _jzjnbl101 = value; }
        }
        public string IndustryDetailCode
        {
            get { return _sshymxdm102; }
            set { _sshymxdm102 = value; }
        }
        public decimal? TotalAssets
        {
            get { return _zcze103; }
            set { _zcze103 = value; }
        }
        /// <summary>
        /// CYRS104 keeps its raw name and is a nullable decimal, so fractional values are accepted.
        /// </summary>
        public decimal? CYRS104
        {
            get { return _cyrs104; }
            set { _cyrs104 = value; }
        }
        public int? NationalKeyIndustryCode
        {
            get { return _gjxzjzhy105; }
            set { _gjxzjzhy105 = value; }
        }
        public int? CompanyNatureFlag
        {
            get { return _fylzz106; }
            set { _fylzz106 = value; }
        }
        public int? ForeignManagementFlag
        {
            get { return _czjwgljy107; }
            set { _czjwgljy107 = value; }
        }
        /// <summary>
        /// ListedSubsidiaryCode (int?) and ListedSubsidiaryName (string) share a suffix but are
        /// stored independently; setting one never fills the other.
        /// </summary>
        public int? ListedSubsidiaryCode
        {
            get { return _ssgs1108; }
            set { _ssgs1108 = value; }
        }
        public string ListedSubsidiaryName
        {
            get { return _ssgs2108; }
            set { _ssgs2108 = value; }
        }
        public int? OverseasInvestmentFlag
        {
            get { return _csgqtzyw109; }
            set { _csgqtzyw109 = value; }
        }
        /// <summary>
        /// TechOrgName and TechOrgCode reverse the type order of the pair above: the 1110 field
        /// with stem 1 is the string, and the one with stem 2 is the int?.
        /// </summary>
        public string TechOrgName
        {
            get { return _sykjzz1110; }
            set { _sykjzz1110 = value; }
        }
        public int? TechOrgCode
        {
            get { return _sykjzz2110; }
            set { _sykjzz2110 = value; }
        }
        /// <summary>
        /// Reserve1 through Reserve8 hold arbitrary text and default to null.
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
