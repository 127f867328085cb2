using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_DC_DSDJ:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_DC_DSDJ
	{
		public OD_XF_DC_DSDJ()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _fjmsdc;
		private decimal _jmsdc;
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
		/// FJMSDC
		/// </summary>
		public decimal FJMSDC
		{
			set{ _fjmsdc=value;}
			get{return _fjmsdc;}
		}
		/// <summary>
		/// JMSDC
		/// </summary>
		public decimal JMSDC
		{
			set{ _jmsdc=value;}
			get{return _jmsdc;}
		}
		#endregion Model

	}
}
