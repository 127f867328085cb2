using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_FLZL3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_FLZL3
	{
		public OD_ZZ_FLZL3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqfse;
		private decimal _bqsjkcje;
		private decimal _bqykcje;
		private decimal _msxse;
		private decimal? _qcye;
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
		/// BQFSE
		/// </summary>
		public decimal BQFSE
		{
			set{ _bqfse=value;}
			get{return _bqfse;}
		}
		/// <summary>
		/// BQSJKCJE
		/// </summary>
		public decimal BQSJKCJE
		{
			set{ _bqsjkcje=value;}
			get{return _bqsjkcje;}
		}
		/// <summary>
		/// BQYKCJE
		/// </summary>
		public decimal BQYKCJE
		{
			set{ _bqykcje=value;}
			get{return _bqykcje;}
		}
		/// <summary>
		/// MSXSE
		/// </summary>
		public decimal MSXSE
		{
			set{ _msxse=value;}
			get{return _msxse;}
		}
		/// <summary>
		/// QCYE
		/// </summary>
		public decimal? QCYE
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
