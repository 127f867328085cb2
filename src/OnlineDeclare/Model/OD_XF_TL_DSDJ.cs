using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_TL_DSDJ:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_TL_DSDJ
	{
		public OD_XF_TL_DSDJ()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _fjmstl;
		private decimal _jmstl;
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
		/// FJMSTL
		/// </summary>
		public decimal FJMSTL
		{
			set{ _fjmstl=value;}
			get{return _fjmstl;}
		}
		/// <summary>
		/// JMSTL
		/// </summary>
		public decimal JMSTL
		{
			set{ _jmstl=value;}
			get{return _jmstl;}
		}
		#endregion Model

	}
}
