using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_HYKJZD_YS_Zcfzb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：008 - 行业会计制度----资产负债 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_HYKJZD_YS_Zcfzb
	{
		/// <summary>
		/// Balance row with a label. The field order is NCS then QMS, the reverse of the other
		/// balance records in these files, so map columns by name, not by position.
		/// </summary>
		public TS_CW_HYKJZD_YS_Zcfzb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _ncs;
		private decimal? _qms;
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
		/// 年初数:3
		/// </summary>
		public decimal? NCS
		{
			set{ _ncs=value;}
			get{return _ncs;}
		}
		/// <summary>
		/// 期末数:4
		/// </summary>
		public decimal? QMS
		{
			set{ _qms=value;}
			get{return _qms;}
		}
		#endregion
	}
}
