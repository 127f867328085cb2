/*
 * Carries one row and column pair with two nullable balances; unset ints read 0 and unset balances
 * read null, and each property passes straight through to its own field.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class AssetLiabilityDetail
    {
        #region 构造函数
        public AssetLiabilityDetail()
        {
        }
        #endregion
        #region 模型
        private int _bxh; private int _lc; private decimal? _qmye; private decimal? _ncye;
        public int RowNo { set { _bxh = value; } get { return _bxh; } }
        public int ColumnNo { set { _lc = value; } get { return _lc; } }
        public decimal? ClosingBalance { set { _qmye = value; } get { return _qmye; } }
        public decimal? NCYE { set { _ncye = value; } get { return _ncye; } }
        #endregion
    }
}
