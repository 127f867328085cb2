/*
 * Holds one balance sheet row as a plain mutable record. Two int keys place the row in the sheet,
 * and two nullable decimals carry its amounts. Nothing is validated or computed here.
 */
using System;
using System.Xml.Serialization;
namespace Pelbevio.eTax.TaxService.Model
{
	
	///<summary>
	/// BalanceSheetRow:资产负债表行对象类型
	///</summary>
	[Serializable]
	public class BalanceSheetRow
	{
		
		public BalanceSheetRow()
		{}
		#region Model
		/// <summary>
		/// Row and column are plain ints that default to 0. A key that was never set therefore
		/// reads the same as an explicit 0.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The balances are nullable, so an empty amount stays null instead of becoming 0.
		/// </summary>
		private Nullable<decimal> _ncye;
		private Nullable<decimal> _qmye;
		/// <summary>
		/// 表行号
		/// </summary>
		public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 栏次
		/// </summary>
		public int ColumnNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 年初余额
		/// </summary>
		public Nullable<decimal> NCYE
		{
			set{ _ncye=value;}
			get{return _ncye;}
		}
		/// <summary>
		/// 期末余额
		/// </summary>
		public Nullable<decimal> ClosingBalance
		{
			set{ _qmye=value;}
			get{return _qmye;}
		}
		#endregion Model

	}
	
}
