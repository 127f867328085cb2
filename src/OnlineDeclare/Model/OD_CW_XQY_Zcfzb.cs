using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_XQY_Zcfzb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_XQY_Zcfzb
	{
		public OD_CW_XQY_Zcfzb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _ncye;
		private decimal _qmye;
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
		/// NCYE
		/// </summary>
		public decimal NCYE
		{
			set{ _ncye=value;}
			get{return _ncye;}
		}
		/// <summary>
		/// QMYE
		/// </summary>
		public decimal QMYE
		{
			set{ _qmye=value;}
			get{return _qmye;}
		}
		#endregion Model

	}
}
