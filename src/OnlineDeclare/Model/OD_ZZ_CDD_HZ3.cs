using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_CDD_HZ3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_CDD_HZ3
	{
		public OD_ZZ_CDD_HZ3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqfsjx;
		private decimal _bqsjdke;
		private decimal _fzcss;
		private decimal _mshwy;
		private decimal _qt;
		private decimal _xj;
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
		/// BQFSJX
		/// </summary>
		public decimal BQFSJX
		{
			set{ _bqfsjx=value;}
			get{return _bqfsjx;}
		}
		/// <summary>
		/// BQSJDKE
		/// </summary>
		public decimal BQSJDKE
		{
			set{ _bqsjdke=value;}
			get{return _bqsjdke;}
		}
		/// <summary>
		/// FZCSS
		/// </summary>
		public decimal FZCSS
		{
			set{ _fzcss=value;}
			get{return _fzcss;}
		}
		/// <summary>
		/// MSHWY
		/// </summary>
		public decimal MSHWY
		{
			set{ _mshwy=value;}
			get{return _mshwy;}
		}
		/// <summary>
		/// QT
		/// </summary>
		public decimal QT
		{
			set{ _qt=value;}
			get{return _qt;}
		}
		/// <summary>
		/// XJ
		/// </summary>
		public decimal XJ
		{
			set{ _xj=value;}
			get{return _xj;}
		}
		#endregion Model

	}
}
