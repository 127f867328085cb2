using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_GL_G104000:实体类(属性说明自动提取数据库字段的描述信息)
	/// 说明：G104000	本年G10表企业关联方股权交易、债权性权益往来及受让资产情况报告表 [已完成]
	/// </summary>
	[Serializable]
	public class TS_GL_G104000
	{
		/// <summary>
		/// One row per related-party entry. The two keys default to 0 and the other fields to null.
		/// </summary>
		public TS_GL_G104000()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _glfmc;
		private string _gljynr;
		private decimal? _jyje;
		/// <summary>
		/// BL is a decimal? with no range check. Any scale or sign is accepted, and nothing relates
		/// it to JYJE.
		/// </summary>
		private decimal? _bl;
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
		/// GLFMC
		/// </summary>
		public string GLFMC
		{
			set{ _glfmc=value;}
			get{return _glfmc;}
		}
		/// <summary>
		/// GLJYNR
		/// </summary>
		public string GLJYNR
		{
			set{ _gljynr=value;}
			get{return _gljynr;}
		}
		/// <summary>
		/// JYJE
		/// </summary>
		public decimal? JYJE
		{
			set{ _jyje=value;}
			get{return _jyje;}
		}
		/// <summary>
		/// BL
		/// </summary>
		public decimal? BL
		{
			set{ _bl=value;}
			get{return _bl;}
		}
		#endregion
	}
}
