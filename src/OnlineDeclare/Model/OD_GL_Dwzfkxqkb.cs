using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_Dwzfkxqkb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_Dwzfkxqkb
	{
		public OD_GL_Dwzfkxqkb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bnglzfje;
		private decimal _bnzfje;
		private decimal _sdsje;
		private int _sfyh;
		private string _xm;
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
		/// BNGLZFJE
		/// </summary>
		public decimal BNGLZFJE
		{
			set{ _bnglzfje=value;}
			get{return _bnglzfje;}
		}
		/// <summary>
		/// BNZFJE
		/// </summary>
		public decimal BNZFJE
		{
			set{ _bnzfje=value;}
			get{return _bnzfje;}
		}
		/// <summary>
		/// SDSJE
		/// </summary>
		public decimal SDSJE
		{
			set{ _sdsje=value;}
			get{return _sdsje;}
		}
		/// <summary>
		/// SFYH
		/// </summary>
		public int SFYH
		{
			set{ _sfyh=value;}
			get{return _sfyh;}
		}
		/// <summary>
		/// XM
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		#endregion Model

	}
}
