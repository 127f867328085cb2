using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// BalanceSheetSummary:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class BalanceSheetSummary
	{
		/// <summary>
		/// One row per report line, identified by SequenceNo and LineNo; OpeningBalance and
		/// ClosingBalance are nullable, so a missing figure stays null instead of zero.
		/// </summary>
		public BalanceSheetSummary()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _ncs;
		private decimal? _qms;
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
		/// 年初数
		/// </summary>
		public decimal? OpeningBalance
		{
			set{ _ncs=value;}
			get{return _ncs;}
		}
		/// <summary>
		/// 期末数
		/// </summary>
		public decimal? ClosingBalance
		{
			set{ _qms=value;}
			get{return _qms;}
		}
		#endregion Model

	}
}
