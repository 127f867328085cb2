using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_KJZZ_ZQ_Xjllb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：007 - 会计制度执行情况检查表----现金流量 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_KJZZ_ZQ_Xjllb
	{
		/// <summary>
		/// Cash-flow row whose second amount is the prior period (SQJE), not the prior year. The
		/// two amounts are independent and nullable.
		/// </summary>
		public TS_CW_KJZZ_ZQ_Xjllb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _bqje;
		private decimal? _sqje;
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
		/// 本期金额:2
		/// </summary>
		public decimal? BQJE
		{
			set{ _bqje=value;}
			get{return _bqje;}
		}
		/// <summary>
		/// 上期金额:3
		/// </summary>
		public decimal? SQJE
		{
			set{ _sqje=value;}
			get{return _sqje;}
		}
		#endregion
	}
}
