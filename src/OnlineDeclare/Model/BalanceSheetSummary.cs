/*
 * Holds one serializable row of figures keyed by two ints, with two nullable decimal amounts; each
 * property only reads and writes its private field, with no checks or derived values.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// BalanceSheetSummary:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class BalanceSheetSummary
	{
		public BalanceSheetSummary()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		/// <summary>
		/// Nullable, so a missing amount stays null rather than becoming 0.
		/// </summary>
		private decimal? _qmye;
		private decimal? _ncye;
		public int SerialNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal? ClosingBalance
		{
			set{ _qmye=value;}
			get{return _qmye;}
		}
		public decimal? NCYE
		{
			set{ _ncye=value;}
			get{return _ncye;}
		}

		#endregion Model

	}
}
