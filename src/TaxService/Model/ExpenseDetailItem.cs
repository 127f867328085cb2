/*
 * Holds one line of a table as plain data: integers BXH and LC, text XM and nullable amounts BYS
 * and BNLJ, each a bare get/set over its own private field.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class ExpenseDetailItem
    {
        public ExpenseDetailItem()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _xm;
        private decimal? _bys;
        /// <summary>
        /// BNLJ is kept separately from BYS and is never derived from it; both read null until set,
        /// so a missing figure stays distinct from 0.
        /// </summary>
        private decimal? _bnlj;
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
        /// 本月数
        /// </summary>
        public decimal? BYS
        {
            set { _bys = value; }
            get { return _bys; }
        }
        /// <summary>
        /// 本年累计
        /// </summary>
        public decimal? BNLJ
        {
            set { _bnlj = value; }
            get { return _bnlj; }
        }
        #endregion Model

    }
}
