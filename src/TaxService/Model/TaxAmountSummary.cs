/*
 * Holds one line of the A105090 annual enterprise income tax table: a table number and a line
 * number plus three decimal amounts that start at 0. The class only stores these values and never
 * computes NSTZJE from ZZJE and SSJE.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 企业所得税年度申报表(A105090)
    /// </summary>
    [Serializable]
    public class TaxAmountSummary
    {
        public TaxAmountSummary()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private decimal _zzje = 0;
        private decimal _ssje = 0;
        /// <summary>
        /// All three amounts start at 0, so an amount left unset reads 0 and cannot be told apart
        /// from an explicit 0.
        /// </summary>
        private decimal _nstzje = 0;
        /// <summary>
        /// 表序号
        /// </summary>
        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 账载金额
        /// </summary>
        public decimal ZZJE
        {
            set { _zzje = value; }
            get { return _zzje; }
        }
        /// <summary>
        /// 税收金额
        /// </summary>
        public decimal SSJE
        {
            set { _ssje = value; }
            get { return _ssje; }
        }
        /// <summary>
        /// 纳税调整金额
        /// </summary>
        public decimal NSTZJE
        {
            set { _nstzje = value; }
            get { return _nstzje; }
        }
        #endregion Model

    }
}
