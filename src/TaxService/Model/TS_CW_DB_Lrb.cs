using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_DB_Lrb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：004 - 担保企业----利润表 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_DB_Lrb
	{
		/// <summary>
		/// Income row keyed by BXH and LC. BQJE and SNJE are nullable and independent; null means
		/// no value, not zero.
		/// </summary>
		public TS_CW_DB_Lrb()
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
		/// 本期金额:2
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
