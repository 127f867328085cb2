using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_G109000_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_G109000_2
	{
		public OD_GL_G109000_2()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _gxhlje;
		private decimal _jnfgnfgd;
		private decimal _jngnfgd;
		private decimal _jwfgnfgd;
		private decimal _jwgnfgd;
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
		/// GXHLJE
		/// </summary>
		public decimal GXHLJE
		{
			set{ _gxhlje=value;}
			get{return _gxhlje;}
		}
		/// <summary>
		/// JNFGNFGD
		/// </summary>
		public decimal JNFGNFGD
		{
			set{ _jnfgnfgd=value;}
			get{return _jnfgnfgd;}
		}
		/// <summary>
		/// JNGNFGD
		/// </summary>
		public decimal JNGNFGD
		{
			set{ _jngnfgd=value;}
			get{return _jngnfgd;}
		}
		/// <summary>
		/// JWFGNFGD
		/// </summary>
		public decimal JWFGNFGD
		{
			set{ _jwfgnfgd=value;}
			get{return _jwfgnfgd;}
		}
		/// <summary>
		/// JWGNFGD
		/// </summary>
		public decimal JWGNFGD
		{
			set{ _jwgnfgd=value;}
			get{return _jwgnfgd;}
		}
		#endregion Model

	}
}
