using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// AccountsReceivableSummary:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class AccountsReceivableSummary
	{
		/// <summary>
		/// Single nullable Amount per line; a row with no amount stays null, so sums over these
		/// rows must handle null.
		/// </summary>
		public AccountsReceivableSummary()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _je;
		/// <summary>
		/// 报表号
		/// </summary>
		public int SequenceNo
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 行次
		/// </summary>
		public int LineNo
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 项目
		/// </summary>
		public string ItemName
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// 金额
		/// </summary>
		public decimal? Amount
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model

	}
}
