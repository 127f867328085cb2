using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_YL_BQDSDJSEJSB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_YL_BQDSDJSEJSB
	{
		public OD_XF_YL_BQDSDJSEJSB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _hj;
		private decimal _jy30;
		private decimal _jy45;
		private decimal _xqy;
		private decimal _ys;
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
		/// HJ
		/// </summary>
		public decimal HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// JY30
		/// </summary>
		public decimal JY30
		{
			set{ _jy30=value;}
			get{return _jy30;}
		}
		/// <summary>
		/// JY45
		/// </summary>
		public decimal JY45
		{
			set{ _jy45=value;}
			get{return _jy45;}
		}
		/// <summary>
		/// XQY
		/// </summary>
		public decimal XQY
		{
			set{ _xqy=value;}
			get{return _xqy;}
		}
		/// <summary>
		/// YS
		/// </summary>
		public decimal YS
		{
			set{ _ys=value;}
			get{return _ys;}
		}
		#endregion Model

	}
}
