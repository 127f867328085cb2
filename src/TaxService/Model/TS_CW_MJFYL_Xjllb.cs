using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_MJFYL_Xjllb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：006 - 民间非营利组织----现金流量 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_MJFYL_Xjllb
	{
		/// <summary>
		/// Cash-flow row with a text label and a single amount. JE stays null until it is set, and
		/// XM is free text.
		/// </summary>
		public TS_CW_MJFYL_Xjllb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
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
		/// 项目:2
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// 金额:3
		/// </summary>
		public decimal? JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion
	}
}
