using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_YL_XSMXB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_YL_XSMXB
	{
		public OD_XF_YL_XSMXB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bz;
		private decimal _cl;
		private string _jyphgg;
		private string _jytbzsptm;
		private decimal _tbjg;
		private decimal _xfsjsjg;
		private decimal _xl;
		private decimal _xse;
		private decimal _xsjg;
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
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// CL
		/// </summary>
		public decimal CL
		{
			set{ _cl=value;}
			get{return _cl;}
		}
		/// <summary>
		/// JYPHGG
		/// </summary>
		public string JYPHGG
		{
			set{ _jyphgg=value;}
			get{return _jyphgg;}
		}
		/// <summary>
		/// JYTBZSPTM
		/// </summary>
		public string JYTBZSPTM
		{
			set{ _jytbzsptm=value;}
			get{return _jytbzsptm;}
		}
		/// <summary>
		/// TBJG
		/// </summary>
		public decimal TBJG
		{
			set{ _tbjg=value;}
			get{return _tbjg;}
		}
		/// <summary>
		/// XFSJSJG
		/// </summary>
		public decimal XFSJSJG
		{
			set{ _xfsjsjg=value;}
			get{return _xfsjsjg;}
		}
		/// <summary>
		/// XL
		/// </summary>
		public decimal XL
		{
			set{ _xl=value;}
			get{return _xl;}
		}
		/// <summary>
		/// XSE
		/// </summary>
		public decimal XSE
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		/// <summary>
		/// XSJG
		/// </summary>
		public decimal XSJG
		{
			set{ _xsjg=value;}
			get{return _xsjg;}
		}
		#endregion Model

	}
}
