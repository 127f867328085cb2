using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_SYDWKJZD_KX_Zcfzb:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：005 - 事业单位科研事业费—核算资产负债表 [已纳入]
	/// </summary>
	[Serializable]
	public class TS_CW_SYDWKJZD_KX_Zcfzb
	{
		/// <summary>
		/// Balance row that also carries an item label, XM. The label is text only and does not
		/// take part in any key; rows are still identified by BXH and LC.
		/// </summary>
		public TS_CW_SYDWKJZD_KX_Zcfzb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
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
		/// 项目:2
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// 期末余额:3
		/// </summary>
		public decimal? QMYE
		{
			set{ _qmye=value;}
			get{return _qmye;}
		}
		/// <summary>
		/// 年初余额:4
		/// </summary>
		public decimal? NCYE
		{
			set{ _ncye=value;}
			get{return _ncye;}
		}
		#endregion
	}
}
