/*
 * Represents one named item row with four nullable amounts, and each property simply reads or
 * writes its own private field.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class HoldingGroupCostReport
    {
        #region 构造函数
        public HoldingGroupCostReport()
        {
        }
        #endregion
        #region 模型
        /// <summary>
        /// Nothing derives ClosingPayable from the other three amounts, so each value stays exactly
        /// as assigned; an unset amount is null, not 0.
        /// </summary>
        private int _bxh; private int _lc; private string _xm; private decimal? _ncwjs; private decimal? _bnyingjs;
        private decimal? _bnyijs; private decimal? _nmwjs;
        public int RowNo { set { _bxh = value; } get { return _bxh; } }
        public int ColumnNo { set { _lc = value; } get { return _lc; } }
        public string ItemName { set { _xm = value; } get { return _xm; } }
        public decimal? OpeningPayable { set { _ncwjs = value; } get { return _ncwjs; } }
        public decimal? CurrentYearReceivable { set { _bnyingjs = value; } get { return _bnyingjs; } }
        public decimal? CurrentYearPaid { set { _bnyijs = value; } get { return _bnyijs; } }
        public decimal? ClosingPayable { set { _nmwjs = value; } get { return _nmwjs; } }
        #endregion
    }
}
