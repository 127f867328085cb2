/*
 * Holds one line of an environmental protection tax return as a serializable record with no
 * behaviour. Row and line numbers place the line, string codes with matching name fields describe
 * the taxed item, and decimal fields hold the basis, unit amount and the period's payable,
 * reduced, paid and balance amounts. The class does no arithmetic among these amounts, so any
 * relation between them must be computed and kept consistent by the code that fills the record.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 环保税应税污染物环境保护税纳税申报表
    /// </summary>
	[Serializable]
	public class TS_HBS_10121000
	{
        #region Model
        private int _bxh;
        private int _lc;
        private string _sybh;
        private string _pfkmc;
        /// <summary>
        /// The money and quantity fields are non-nullable decimals initialised to zero, so a record
        /// that was created but never filled reports zero for every amount.
        /// </summary>
        private decimal _jsyj= new decimal (0);
        private string _zspm;
        /// <summary>
        /// Name fields sit beside their codes as independent strings; setting a code does not
        /// update its name, and the reverse holds too.
        /// </summary>
        private string _zspm_mc;
        private string _zszm;
        private string _zszm_mc;
        private decimal _dwse= new decimal (0);
        private decimal _bqyn= new decimal (0);
        private decimal _bqjm= new decimal (0);
        private decimal _bqyjse= new decimal (0);
        /// <summary>
        /// The balance is stored as given: nothing here subtracts the paid or reduced amounts from
        /// the payable one, and a negative value is accepted.
        /// </summary>
        private decimal _bqybse= new decimal (0);
        /// <summary>
        /// Two pairs, each a text field and a decimal field; no code in this class links one member
        /// of a pair to the other.
        /// </summary>
        private string _bz1;
        private decimal _je1= new decimal (0);
        private string _bz2;
        private decimal _je2= new decimal (0);
        /// <summary>
        /// A string identifier linking the line to other data; it is null until set and its format
        /// is not checked.
        /// </summary>
        private string _hbsjcxxuuid;
        /// <summary>
        /// 报告号
        /// </summary>
        public int bxh
        {
            // Property names keep their exact casing, lower-case for most members and upper-case
            // for the BZ/JE pairs, and any name-based mapping depends on that spelling.
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 税源编码
        /// </summary>
        public string sybh
        {
            set { _sybh = value; }
            get { return _sybh; }
        }
        /// <summary>
        /// 批复库名称
        /// </summary>
        public string pfkmc
        {
            set { _pfkmc = value; }
            get { return _pfkmc; }
        }
        /// <summary>
        /// 计税依据
        /// </summary>
        public decimal jsyj
        {
            set { _jsyj = value; }
            get { return _jsyj; }
        }
        /// <summary>
        /// 征收品目
        /// </summary>
        public string zspm
        {
            set { _zspm = value; }
            get { return _zspm; }
        }
        /// <summary>
        /// 征收品目名称
        /// </summary>
        public string zspm_mc
        {
            set { _zspm_mc = value; }
            get { return _zspm_mc; }
        }
        /// <summary>
        /// 征收子目
        /// </summary>
        public string zszm
        {
            set { _zszm = value; }
            get { return _zszm; }
        }
        /// <summary>
        /// 征收子目名称
        /// </summary>
        public string zszm_mc
        {
            set { _zszm_mc = value; }
            get { return _zszm_mc; }
        }
        /// <summary>
        /// 单位税额
        /// </summary>
        public decimal dwse
        {
            set { _dwse = value; }
            get { return _dwse; }
        }
        /// <summary>
        /// 本期应纳
        /// </summary>
        public decimal bqyn
        {
            set { _bqyn = value; }
            get { return _bqyn; }
        }
        /// <summary>
        /// 本期减免
        /// </summary>
        public decimal bqjm
        {
            set { _bqjm = value; }
            get { return _bqjm; }
        }
        /// <summary>
        /// 本期已交税额
        /// </summary>
        public decimal bqyjse
        {
            set { _bqyjse = value; }
            get { return _bqyjse; }
        }
        /// <summary>
        /// 本期应补（退）税额
        /// </summary>
        public decimal bqybse
        {
            set { _bqybse = value; }
            get { return _bqybse; }
        }
        /// <summary>
        /// 减免性质
        /// </summary>
        public string BZ1
        {
            set { _bz1 = value; }
            get { return _bz1; }
        }
        /// <summary>
        /// 减免类型计算项目
        /// </summary>
        public decimal JE1
        {
            set { _je1 = value; }
            get { return _je1; }
        }
        /// <summary>
        /// 减免类型
        /// </summary>
        public string BZ2
        {
            set { _bz2 = value; }
            get { return _bz2; }
        }
        /// <summary>
        /// 减免类型计算项目
        /// </summary>
        public decimal JE2
        {
            set { _je2 = value; }
            get { return _je2; }
        }
        /// <summary>
        /// 环保税基础信息UUID
        /// </summary>
        public string hbsjcxxuuid
        {
            set { _hbsjcxxuuid = value; }
            get { return _hbsjcxxuuid; }
        }
        #endregion Model
    }
}
