using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_CW_FZ_Chpl:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_CW_FZ_Chpl
	{
		public OD_CW_FZ_Chpl()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _ce;
		private decimal _qmsj;
		private decimal _qmzmye;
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
		/// CE
		/// </summary>
		public decimal CE
		{
			set{ _ce=value;}
			get{return _ce;}
		}
		/// <summary>
		/// QMSJ
		/// </summary>
		public decimal QMSJ
		{
			set{ _qmsj=value;}
			get{return _qmsj;}
		}
		/// <summary>
		/// QMZMYE
		/// </summary>
		public decimal QMZMYE
		{
			set{ _qmzmye=value;}
			get{return _qmzmye;}
		}
		#endregion Model

	}
}
