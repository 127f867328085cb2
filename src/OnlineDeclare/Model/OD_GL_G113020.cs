using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G113020:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G113020
	{
		public OD_GL_G113020()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _hfbzsm;
		private decimal _hj;
		private decimal _jnfgnjy;
		private decimal _jngnjy;
		private decimal _jwfgnjy;
		private decimal _jwgnjy;
		private string _rq;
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
		/// HFBZSM
		/// </summary>
		public string HFBZSM
		{
			set{ _hfbzsm=value;}
			get{return _hfbzsm;}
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
		/// JNFGNJY
		/// </summary>
		public decimal JNFGNJY
		{
			set{ _jnfgnjy=value;}
			get{return _jnfgnjy;}
		}
		/// <summary>
		/// JNGNJY
		/// </summary>
		public decimal JNGNJY
		{
			set{ _jngnjy=value;}
			get{return _jngnjy;}
		}
		/// <summary>
		/// JWFGNJY
		/// </summary>
		public decimal JWFGNJY
		{
			set{ _jwfgnjy=value;}
			get{return _jwfgnjy;}
		}
		/// <summary>
		/// JWGNJY
		/// </summary>
		public decimal JWGNJY
		{
			set{ _jwgnjy=value;}
			get{return _jwgnjy;}
		}
		/// <summary>
		/// RQ
		/// </summary>
		public string RQ
		{
			set{ _rq=value;}
			get{return _rq;}
		}
		#endregion Model

	}
}
