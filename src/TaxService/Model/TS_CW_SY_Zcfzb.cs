using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_SY_Zcfzb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：002 - 事业单位——资产负债 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_SY_Zcfzb
	{
		/// <summary>
		/// Balance row keyed by BXH and LC. QMYE and NCYE are independent nullable amounts, and no
		/// balance check is enforced here.
		/// </summary>
		public TS_CW_SY_Zcfzb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _qmye;
		private decimal? _ncye;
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
		/// 期末余额:2
		/// </summary>
		public decimal? QMYE
		{
			set{ _qmye=value;}
			get{return _qmye;}
		}
		/// <summary>
		/// 年初余额:3
		/// </summary>
		public decimal? NCYE
		{
			set{ _ncye=value;}
			get{return _ncye;}
		}
		#endregion
	}
}
