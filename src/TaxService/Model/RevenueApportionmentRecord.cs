/*
 * Holds one form row as settable values with no logic. The row has int position and column values,
 * text identifiers, item and sub-item code/name pairs, and eight decimals plus JE1 and JE2.
 * Remarks and three trailing strings follow. All decimals start at 0 and all strings at null. Most
 * property names are lower case, but JE1, JE2, BZ1 and BZ2 are upper case, so any case-sensitive
 * name mapping must use each spelling exactly.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Formatter-based serialization stores the private fields by name, so renaming a field changes
    /// how stored rows map back onto this class.
    /// </summary>
    [Serializable]
    public class TS_HBS_10121001
    {
        /// <summary>
        /// 序号
        /// </summary>
        private int _bxh;
        /// <summary>
        /// 栏次
        /// </summary>
        private int _lc;
        /// <summary>
        /// 月份
        /// </summary>
        private string _yf;
        /// <summary>
        /// _sybh and _pfkmc are free strings, and neither has a format or length check.
        /// </summary>
        private string _sybh;
        private string _pfkmc;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _zspm;
        /// <summary>
        /// 征收品目名称
        /// </summary>
        private string _zspm_mc;
        /// <summary>
        /// 征收子目
        /// </summary>
        private string _zszm;
        /// <summary>
        /// 征收子目名称
        /// </summary>
        private string _zszm_mc;
        /// <summary>
        /// _wrwpfljsff is text only. No member reads it to choose or derive another value, so
        /// changing it leaves every decimal unchanged.
        /// </summary>
        private string _wrwpfljsff;
        /// <summary>
        /// Every decimal is independent. Setting jsjs to 100 and cwxs to 0.5 leaves wrwpfl at 0
        /// until a caller sets it.
        /// </summary>
        private decimal _fqpfl = 0;
        private decimal _scndz = 0;
        /// <summary>
        /// 计算基数
        /// </summary>
        private decimal _jsjs = 0;
        private decimal _cwxs = 0;
        private decimal _pwxs = 0;
        private decimal _wrwpfl = 0;
        private decimal _wrdlz = 0;
        private decimal _wrdls = 0;
        /// <summary>
        /// _je1 and _je2 also start at 0, so an unset value and a real zero look the same.
        /// </summary>
        private decimal _je1 = 0;
        private decimal _je2 = 0;
        /// <summary>
        /// 备注1
        /// </summary>
        private string _bz1;
        /// <summary>
        /// 备注2
        /// </summary>
        private string _bz2;
        /// <summary>
        /// _syyxqq and _syyxqz are strings that nothing relates to each other. Comparing them is
        /// textual, not by value.
        /// </summary>
        private string _syyxqq;
        private string _syyxqz;
        /// <summary>
        /// _pwxs_dw shares the pwxs prefix but is a string with no link to the pwxs decimal, so
        /// updating one leaves the other as it was.
        /// </summary>
        private string _pwxs_dw;
        /// <summary>
        /// 序号
        /// </summary>
        public int bxh
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 栏次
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
        public string sybh
        {
            set { _sybh = value; }
            get { return _sybh; }
        }
        public string pfkmc
        {
            set { _pfkmc = value; }
            get { return _pfkmc; }
        }
        /// <summary>
        /// 征收品目
        /// </summary>
        public string zspm
        {
            // Code and name are set separately. Assigning zspm does not update zspm_mc, so the two
            // can disagree; the same holds for zszm and zszm_mc.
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
        public string wrwpfljsff
        {
            set { _wrwpfljsff = value; }
            get { return _wrwpfljsff; }
        }
        public decimal fqpfl
        {
            set { _fqpfl = value; }
            get { return _fqpfl; }
        }
        public decimal scndz
        {
            set { _scndz = value; }
            get { return _scndz; }
        }
        /// <summary>
        /// 计算基数
        /// </summary>
        public decimal jsjs
        {
            set { _jsjs = value; }
            get { return _jsjs; }
        }
        public decimal cwxs
        {
            set { _cwxs = value; }
            get { return _cwxs; }
        }
        public decimal pwxs
        {
            set { _pwxs = value; }
            get { return _pwxs; }
        }
        public decimal wrwpfl
        {
            set { _wrwpfl = value; }
            get { return _wrwpfl; }
        }
        public decimal wrdlz
        {
            set { _wrdlz = value; }
            get { return _wrdlz; }
        }
        public decimal wrdls
        {
            set { _wrdls = value; }
            get { return _wrdls; }
        }
        /// <summary>
        /// Unlike the neighbouring lower-case properties, JE1 and JE2 use upper-case names, so
        /// bindings must match this case.
        /// </summary>
        public decimal JE1
        {
            set { _je1 = value; }
            get { return _je1; }
        }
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
        public string syyxqq
        {
            set { _syyxqq = value; }
            get { return _syyxqq; }
        }
        public string syyxqz
        {
            set { _syyxqz = value; }
            get { return _syyxqz; }
        }
        /// <summary>
        /// pwxs_dw accepts any string and is not checked against the pwxs value.
        /// </summary>
        public string pwxs_dw
        {
            set { _pwxs_dw = value; }
            get { return _pwxs_dw; }
        }
    }
}
