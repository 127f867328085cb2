using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 财政补助收支情况表
	/// </summary>
	[Serializable]
	public class SubsidyBalanceRecord
	{
		public SubsidyBalanceRecord()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _jzbns;
		private decimal? _je;
		/// <summary>
		/// 报表行号
		/// </summary>
		public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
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
		/// 结转本年数
		/// </summary>
		public decimal? CarriedForwardAmount
		{
			set{ _jzbns=value;}
			get{return _jzbns;}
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
