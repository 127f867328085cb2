using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// ProfitStatementGroup:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ProfitStatementGroup
	{
		/// <summary>
		/// Prior-year amount comes before current-year amount here, the reverse of
		/// OwnersEquityStatement3; map by property name, not by position.
		/// </summary>
		public ProfitStatementGroup()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _sns;
		private decimal? _bns;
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
		/// 上年数
		/// </summary>
		public decimal? PriorYearAmount
		{
			set{ _sns=value;}
			get{return _sns;}
		}
		/// <summary>
		/// 本年数
		/// </summary>
		public decimal? CurrentYearAmount
		{
			set{ _bns=value;}
			get{return _bns;}
		}
		#endregion Model

	}
}
