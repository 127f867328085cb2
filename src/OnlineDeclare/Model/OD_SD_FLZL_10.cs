using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_FLZL_10:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_FLZL_10
	{
		public OD_SD_FLZL_10()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqjte;
		private decimal _bqzhe;
		private decimal _nstze;
		private decimal _qcye;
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
		/// BQJTE
		/// </summary>
		public decimal BQJTE
		{
			set{ _bqjte=value;}
			get{return _bqjte;}
		}
		/// <summary>
		/// BQZHE
		/// </summary>
		public decimal BQZHE
		{
			set{ _bqzhe=value;}
			get{return _bqzhe;}
		}
		/// <summary>
		/// NSTZE
		/// </summary>
		public decimal NSTZE
		{
			set{ _nstze=value;}
			get{return _nstze;}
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
		#endregion Model

	}
}
