using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_JMQYZCHZTSXSWCLSBB3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_JMQYZCHZTSXSWCLSBB3
	{
		public OD_SD_A_N_JMQYZCHZTSXSWCLSBB3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _jdfs;
		private decimal _je;
		private string _kjkm;
		private decimal _zcgqjsjc;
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
		/// JDFS
		/// </summary>
		public string JDFS
		{
			set{ _jdfs=value;}
			get{return _jdfs;}
		}
		/// <summary>
		/// JE
		/// </summary>
		public decimal JE
		{
			set{ _je=value;}
			get{return _je;}
		}
		/// <summary>
		/// KJKM
		/// </summary>
		public string KJKM
		{
			set{ _kjkm=value;}
			get{return _kjkm;}
		}
		/// <summary>
		/// ZCGQJSJC
		/// </summary>
		public decimal ZCGQJSJC
		{
			set{ _zcgqjsjc=value;}
			get{return _zcgqjsjc;}
		}
		#endregion Model

	}
}
