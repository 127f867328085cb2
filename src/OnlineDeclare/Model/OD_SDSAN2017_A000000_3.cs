using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2017_A000000_3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2017_A000000_3
	{
		public OD_SDSAN2017_A000000_3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _drfpdgxhldsyje;
		private string _gdmc;
		private string _gjzcdz;
		private decimal? _tzbl;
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
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// DRFPDGXHLDSYJE
		/// </summary>
		public decimal? DRFPDGXHLDSYJE
		{
			set{ _drfpdgxhldsyje=value;}
			get{return _drfpdgxhldsyje;}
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
		/// GJZCDZ
		/// </summary>
		public string GJZCDZ
		{
			set{ _gjzcdz=value;}
			get{return _gjzcdz;}
		}
		/// <summary>
		/// TZBL
		/// </summary>
		public decimal? TZBL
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
