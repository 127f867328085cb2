using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_FLZL_07:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_FLZL_07
	{
		public OD_SD_FLZL_07()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _nstze;
		private decimal _qcjsjc;
		private decimal _qczzje;
		private decimal _qmjsjc;
		private decimal _qmzzje;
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
		/// NSTZE
		/// </summary>
		public decimal NSTZE
		{
			set{ _nstze=value;}
			get{return _nstze;}
		}
		/// <summary>
		/// QCJSJC
		/// </summary>
		public decimal QCJSJC
		{
			set{ _qcjsjc=value;}
			get{return _qcjsjc;}
		}
		/// <summary>
		/// QCZZJE
		/// </summary>
		public decimal QCZZJE
		{
			set{ _qczzje=value;}
			get{return _qczzje;}
		}
		/// <summary>
		/// QMJSJC
		/// </summary>
		public decimal QMJSJC
		{
			set{ _qmjsjc=value;}
			get{return _qmjsjc;}
		}
		/// <summary>
		/// QMZZJE
		/// </summary>
		public decimal QMZZJE
		{
			set{ _qmzzje=value;}
			get{return _qmzzje;}
		}
		#endregion Model

	}
}
