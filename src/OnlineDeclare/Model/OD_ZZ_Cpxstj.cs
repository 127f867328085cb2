using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_Cpxstj:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_Cpxstj
	{
		public OD_ZZ_Cpxstj()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _xse;
		private decimal? _xssl;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// XSE
		/// </summary>
		public decimal? XSE
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		/// <summary>
		/// XSSL
		/// </summary>
		public decimal? XSSL
		{
			set{ _xssl=value;}
			get{return _xssl;}
		}
		#endregion Model

	}
}
