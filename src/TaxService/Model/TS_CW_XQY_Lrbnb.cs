using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_XQY_Lrbnb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：001 - 小企业——利润表 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_XQY_Lrbnb
	{
		/// <summary>
		/// Income row keyed by BXH and LC. BQJE holds the cumulative year amount that its own
		/// comment names. Both amounts may be null.
		/// </summary>
		public TS_CW_XQY_Lrbnb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _bqje;
		private decimal? _snje;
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
		/// 本年累计金额:2
		/// </summary>
		public decimal? BQJE
		{
			set{ _bqje=value;}
			get{return _bqje;}
		}
		/// <summary>
		/// 上年金额:3
		/// </summary>
		public decimal? SNJE
		{
			set{ _snje=value;}
			get{return _snje;}
		}
		#endregion
	}
}
