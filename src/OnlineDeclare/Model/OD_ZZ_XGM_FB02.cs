using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_XGM_FB02:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_XGM_FB02
	{
		public OD_ZZ_XGM_FB02()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqfse;
		private decimal _qcye;
		private decimal _qmye;
		private decimal _sjdjse;
		private decimal _ydjse;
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
		/// BQFSE
		/// </summary>
		public decimal BQFSE
		{
			set{ _bqfse=value;}
			get{return _bqfse;}
		}
		/// <summary>
		/// QCYE
		/// </summary>
		public decimal QCYE
		{
			set{ _qcye=value;}
			get{return _qcye;}
		}
		/// <summary>
		/// QMYE
		/// </summary>
		public decimal QMYE
		{
			set{ _qmye=value;}
			get{return _qmye;}
		}
		/// <summary>
		/// SJDJSE
		/// </summary>
		public decimal SJDJSE
		{
			set{ _sjdjse=value;}
			get{return _sjdjse;}
		}
		/// <summary>
		/// YDJSE
		/// </summary>
		public decimal YDJSE
		{
			set{ _ydjse=value;}
			get{return _ydjse;}
		}
		#endregion Model

	}
}
