using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_000000_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_000000_2
	{
		public OD_SD_A_N_000000_2()
		{}
		#region Model
		private int _bxh;
		private string _gdmc;
		private string _gj;
		private string _jjxz;
		private decimal _tzbl;
		private string _zjhm;
		private string _zjzl;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// GDMC
		/// </summary>
		public string GDMC
		{
			set{ _gdmc=value;}
			get{return _gdmc;}
		}
		/// <summary>
		/// GJ
		/// </summary>
		public string GJ
		{
			set{ _gj=value;}
			get{return _gj;}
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
		/// TZBL
		/// </summary>
		public decimal TZBL
		{
			set{ _tzbl=value;}
			get{return _tzbl;}
		}
		/// <summary>
		/// ZJHM
		/// </summary>
		public string ZJHM
		{
			set{ _zjhm=value;}
			get{return _zjhm;}
		}
		/// <summary>
		/// ZJZL
		/// </summary>
		public string ZJZL
		{
			set{ _zjzl=value;}
			get{return _zjzl;}
		}
		#endregion Model

	}
}
