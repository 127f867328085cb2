/*
 * Holds one line as plain data: integers BXH and LC, text XM and a single nullable amount JE, each
 * a bare get/set over its own private field.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class RelatedPartyTransactionItem
    {
        public RelatedPartyTransactionItem()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// JE is nullable, so an unset amount reads null rather than 0 and any total across lines
        /// has to skip or convert nulls.
        /// </summary>
        private decimal? _je;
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
        /// 金额
        /// </summary>
        public decimal? JE
        {
            set { _je = value; }
            get { return _je; }
        }
        #endregion Model

    }
}
