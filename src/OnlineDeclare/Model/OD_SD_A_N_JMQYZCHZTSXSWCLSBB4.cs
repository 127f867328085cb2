using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_JMQYZCHZTSXSWCLSBB4:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_JMQYZCHZTSXSWCLSBB4
	{
		public OD_SD_A_N_JMQYZCHZTSXSWCLSBB4()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _jdfs;
		private decimal _je;
		private string _kjkm;
		private string _tbr;
		private DateTime _tbrq;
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
		/// BY1
		/// </summary>
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		/// <summary>
		/// BY2
		/// </summary>
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		/// <summary>
		/// BY3
		/// </summary>
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		/// <summary>
		/// BY4
		/// </summary>
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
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
		/// TBR
		/// </summary>
		public string TBR
		{
			set{ _tbr=value;}
			get{return _tbr;}
		}
		/// <summary>
		/// TBRQ
		/// </summary>
		public DateTime TBRQ
		{
			set{ _tbrq=value;}
			get{return _tbrq;}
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
