using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_YBQY_Xjllb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：001 - 现金流量-----（一般企业、境外所得抵免-系统按照所得税分别计算产生的） [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_YBQY_Xjllb
	{
		/// <summary>
		/// Cash-flow row keyed by BXH and LC. BQJE and SNJE are independent nullable amounts; null
		/// means an empty cell, not zero.
		/// </summary>
		public TS_CW_YBQY_Xjllb()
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
