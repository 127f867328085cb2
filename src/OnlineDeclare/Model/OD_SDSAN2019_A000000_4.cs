using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SDSAN2019_A000000_4:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SDSAN2019_A000000_4
	{
		public OD_SDSAN2019_A000000_4()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		private decimal _drfpdgxhldsyje;
		private string _gdmc;
		private string _gjzcdz;
		private string _gjzcdzdm;
		private decimal _tzbl;
		private string _zjhm;
		private string _zjzl;
		private string _zjzldm;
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
		/// BY5
		/// </summary>
		public string BY5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		/// <summary>
		/// DRFPDGXHLDSYJE
		/// </summary>
		public decimal DRFPDGXHLDSYJE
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
		/// GJZCDZDM
		/// </summary>
		public string GJZCDZDM
		{
			set{ _gjzcdzdm=value;}
			get{return _gjzcdzdm;}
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
		/// <summary>
		/// ZJZLDM
		/// </summary>
		public string ZJZLDM
		{
			set{ _zjzldm=value;}
			get{return _zjzldm;}
		}
		#endregion Model

	}
}
