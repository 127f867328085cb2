using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_000000_3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_000000_3
	{
		public OD_SD_A_N_000000_3()
		{}
		#region Model
		private int _bxh;
		private string _btzz;
		private string _jjxz;
		private string _nsrsbh;
		private decimal _tzbl;
		private decimal _tzje;
		private string _zcdz;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BTZZ
		/// </summary>
		public string BTZZ
		{
			set{ _btzz=value;}
			get{return _btzz;}
		}
		/// <summary>
		/// JJXZ
		/// </summary>
		public string JJXZ
		{
			set{ _jjxz=value;}
			get{return _jjxz;}
		}
		/// <summary>
		/// NSRSBH
		/// </summary>
		public string NSRSBH
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		/// <summary>
		/// TZBL
		/// </summary>
		public decimal TZBL
		{
			set{ _tzbl=value;}
			get{return _tzbl;}
		}
		/// <summary>
		/// TZJE
		/// </summary>
		public decimal TZJE
		{
			set{ _tzje=value;}
			get{return _tzje;}
		}
		/// <summary>
		/// ZCDZ
		/// </summary>
		public string ZCDZ
		{
			set{ _zcdz=value;}
			get{return _zcdz;}
		}
		#endregion Model

	}
}
