/*
 * Holds a row and column pair and two nullable balances, the same shape as AssetLiabilityDetail
 * but with NCYE declared before ClosingBalance.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class InternalBalanceSheet
	{
		#region 构造函数
		public InternalBalanceSheet()
		{
		}
		#endregion
		#region 模型
		private int _bxh;private int _lc;private decimal? _ncye;private decimal? _qmye;
		public int RowNo{set{ _bxh=value;}get{return _bxh;}}
		public int ColumnNo{set{ _lc=value;}get{return _lc;}}
		public decimal? NCYE{set{ _ncye=value;}get{return _ncye;}}
		public decimal? ClosingBalance{set{ _qmye=value;}get{return _qmye;}}
		#endregion
	}
}
