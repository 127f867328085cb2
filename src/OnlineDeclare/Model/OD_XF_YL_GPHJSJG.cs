using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_YL_GPHJSJG:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_YL_GPHJSJG
	{
		public OD_XF_YL_GPHJSJG()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bz;
		private string _jyph;
		private decimal _xfsjsjg;
		private decimal _xl;
		private decimal _xse;
		private string _yzbzgg;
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
		/// JYPH
		/// </summary>
		public string JYPH
		{
			set{ _jyph=value;}
			get{return _jyph;}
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
		/// YZBZGG
		/// </summary>
		public string YZBZGG
		{
			set{ _yzbzgg=value;}
			get{return _yzbzgg;}
		}
		#endregion Model

	}
}
