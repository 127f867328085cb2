using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_107012:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_107012
	{
		public OD_SD_A_N_107012()
		{}
		#region Model
		private int _bxh;
		private string _bh;
		private string _gddbz;
		private decimal _jjsr;
		private string _lb;
		private string _qdsj;
		private string _scdcpmc;
		private decimal _srje;
		private string _yxq;
		private decimal _zhlybl;
		private string _zhlydzy;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BH
		/// </summary>
		public string BH
		{
			set{ _bh=value;}
			get{return _bh;}
		}
		/// <summary>
		/// GDDBZ
		/// </summary>
		public string GDDBZ
		{
			set{ _gddbz=value;}
			get{return _gddbz;}
		}
		/// <summary>
		/// JJSR
		/// </summary>
		public decimal JJSR
		{
			set{ _jjsr=value;}
			get{return _jjsr;}
		}
		/// <summary>
		/// LB
		/// </summary>
		public string LB
		{
			set{ _lb=value;}
			get{return _lb;}
		}
		/// <summary>
		/// QDSJ
		/// </summary>
		public string QDSJ
		{
			set{ _qdsj=value;}
			get{return _qdsj;}
		}
		/// <summary>
		/// SCDCPMC
		/// </summary>
		public string SCDCPMC
		{
			set{ _scdcpmc=value;}
			get{return _scdcpmc;}
		}
		/// <summary>
		/// SRJE
		/// </summary>
		public decimal SRJE
		{
			set{ _srje=value;}
			get{return _srje;}
		}
		/// <summary>
		/// YXQ
		/// </summary>
		public string YXQ
		{
			set{ _yxq=value;}
			get{return _yxq;}
		}
		/// <summary>
		/// ZHLYBL
		/// </summary>
		public decimal ZHLYBL
		{
			set{ _zhlybl=value;}
			get{return _zhlybl;}
		}
		/// <summary>
		/// ZHLYDZY
		/// </summary>
		public string ZHLYDZY
		{
			set{ _zhlydzy=value;}
			get{return _zhlydzy;}
		}
		#endregion Model

	}
}
