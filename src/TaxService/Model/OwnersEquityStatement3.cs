/*
 * Holds one report line keyed by SequenceNo and LineNo, with a current-year figure and a
 * prior-year figure as nullable decimals. The class does no comparison or calculation between the
 * two.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// OwnersEquityStatement3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OwnersEquityStatement3
	{
		public OwnersEquityStatement3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// These fields stay null when unset, so a line can carry one year's figure without the
		/// other.
		/// </summary>
		private decimal? _bns;
		private decimal? _sns;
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
		/// 本年数
		/// </summary>
		public decimal? CurrentYearAmount
		{
			set{ _bns=value;}
			get{return _bns;}
		}
		/// <summary>
		/// 上年数
		/// </summary>
		public decimal? PriorYearAmount
		{
			set{ _sns=value;}
			get{return _sns;}
		}
		#endregion Model

	}
}
