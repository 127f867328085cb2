using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_DC_ZB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_DC_ZB
	{
		public OD_XF_DC_ZB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _sysl;
		private decimal _xse;
		private decimal _xssl;
		private decimal _ynse;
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
		/// SYSL
		/// </summary>
		public decimal SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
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
		/// XSSL
		/// </summary>
		public decimal XSSL
		{
			set{ _xssl=value;}
			get{return _xssl;}
		}
		/// <summary>
		/// YNSE
		/// </summary>
		public decimal YNSE
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		#endregion Model

	}
}
