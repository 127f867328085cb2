/*
 * Holds one line of a table as plain data: integers BXH and LC, text XM and nullable amounts SNS
 * and BNS, each a bare get/set property over its own private field.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class IncomeStatementItem
    {
        public IncomeStatementItem()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// SNS and BNS are independent nullable values: an unset one reads null rather than 0, and
        /// neither is computed from the other.
        /// </summary>
        private decimal? _sns;
        private decimal? _bns;
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 单元行次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 项目
        /// </summary>
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// 上年数
        /// </summary>
        public decimal? SNS
        {
            set { _sns = value; }
            get { return _sns; }
        }
        /// <summary>
        /// 本年数
        /// </summary>
        public decimal? BNS
        {
            set { _bns = value; }
            get { return _bns; }
        }
        #endregion Model

    }
}
