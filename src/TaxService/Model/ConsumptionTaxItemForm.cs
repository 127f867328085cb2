/*
 * Holds one monthly line of a quantity return. It has an integer row serial and line number, a
 * month string, two code-and-name pairs, four decimal quantities, two decimal amounts and two
 * remarks. Each property is a direct get and set of its private field, so sums, balances and
 * code-to-name lookups are left to the caller.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// ConsumptionTaxItemForm:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_HBS_10121003
    {
        /// <summary>
        /// Empty; the initializers have set every decimal to 0 before this body runs.
        /// </summary>
        public TS_HBS_10121003()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The month is plain text with no format check, so "3", "03" or an empty string are all
        /// stored as given.
        /// </summary>
        private string _yf;
        private string _zspm;
        /// <summary>
        /// Each code field has its own name field. Setting zspm does not update zspm_mc, so the two
        /// can disagree unless the caller sets both.
        /// </summary>
        private string _zspm_mc;
        private string _zszm;
        private string _zszm_mc;
        /// <summary>
        /// The four quantities are independent. With bygtfwcl 10, bygtfwccl 4 and bygtfwczl 3,
        /// byysgtfwppl still reads 0 until it is assigned, because no setter derives it.
        /// </summary>
        private decimal _bygtfwcl = 0;
        private decimal _bygtfwccl = 0;
        private decimal _bygtfwczl = 0;
        private decimal _byysgtfwppl = 0;
        /// <summary>
        /// JE1 and JE2 start at 0 and are never computed from the quantities above.
        /// </summary>
        private decimal _je1 = 0;
        private decimal _je2 = 0;
        private string _bz1;
        private string _bz2;
        /// <summary>
        /// 报送行号
        /// </summary>
        public int bxh
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 类次
        /// </summary>
        public int lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 月份
        /// </summary>
        public string yf
        {
            set { _yf = value; }
            get { return _yf; }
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
        /// 本月产生量
        /// </summary>
        public decimal bygtfwcl
        {
            set { _bygtfwcl = value; }
            get { return _bygtfwcl; }
        }
        /// <summary>
        /// 本月处置量
        /// </summary>
        public decimal bygtfwccl
        {
            set { _bygtfwccl = value; }
            get { return _bygtfwccl; }
        }
        /// <summary>
        /// 本月自处置量
        /// </summary>
        public decimal bygtfwczl
        {
            set { _bygtfwczl = value; }
            get { return _bygtfwczl; }
        }
        /// <summary>
        /// 本月排放量
        /// </summary>
        public decimal byysgtfwppl
        {
            set { _byysgtfwppl = value; }
            get { return _byysgtfwppl; }
        }
        /// <summary>
        /// 金额1
        /// </summary>
        public decimal JE1
        {
            set { _je1 = value; }
            get { return _je1; }
        }
        /// <summary>
        /// 金额2
        /// </summary>
        public decimal JE2
        {
            set { _je2 = value; }
            get { return _je2; }
        }
        /// <summary>
        /// 备注1
        /// </summary>
        public string BZ1
        {
            set { _bz1 = value; }
            get { return _bz1; }
        }
        /// <summary>
        /// 备注2
        /// </summary>
        public string BZ2
        {
            set { _bz2 = value; }
            get { return _bz2; }
        }
        #endregion
    }
}
