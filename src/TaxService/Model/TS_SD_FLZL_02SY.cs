using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SD_FLZL_02SY:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：境外所得已纳税款抵免额 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_SD_FLZL_02SY
	{
		/// <summary>
		/// The constructor sets nothing. BXH and LC default to 0 and JE defaults to null.
		/// </summary>
		public TS_SD_FLZL_02SY()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// JE is the only data column. A null JE means no value was given, which is not the same as
		/// zero.
		/// </summary>
		private decimal? _je;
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
		/// 已纳所得税额:2
		/// </summary>
		public decimal? JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion
	}
}
