using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_FZ_Yfzgxcmxb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：003 - 应付职工薪酬明细表 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_FZ_Yfzgxcmxb
	{
		/// <summary>
		/// Payroll payable row keyed by BXH and LC. The closing and opening book balances are
		/// nullable and not related by any rule here.
		/// </summary>
		public TS_CW_FZ_Yfzgxcmxb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _qmzmye;
		private decimal? _nczmye;
		/// <summary>
		/// 表序号
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 列次
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 期末账面余额:2
		/// </summary>
		public decimal? QMZMYE
		{
			set{ _qmzmye=value;}
			get{return _qmzmye;}
		}
		/// <summary>
		/// 年初账面余额:3
		/// </summary>
		public decimal? NCZMYE
		{
			set{ _nczmye=value;}
			get{return _nczmye;}
		}
		#endregion
	}
}
