using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_HYKJZD_YS_Lrfpb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：009 - 行业会计制度----利润分配 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_HYKJZD_YS_Lrfpb
	{
		/// <summary>
		/// Profit distribution row with a label. BYS and BNLJ are stored separately, and nothing
		/// checks that the cumulative amount covers the period amount.
		/// </summary>
		public TS_CW_HYKJZD_YS_Lrfpb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _bys;
		private decimal? _bnlj;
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
		/// 本月（季）数:3
		/// </summary>
		public decimal? BYS
		{
			set{ _bys=value;}
			get{return _bys;}
		}
		/// <summary>
		/// 本年累计数:4
		/// </summary>
		public decimal? BNLJ
		{
			set{ _bnlj=value;}
			get{return _bnlj;}
		}
		#endregion
	}
}
