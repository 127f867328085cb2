using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FJMQYSDS_HDZS_YJB_NSSBB3:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FJMQYSDS_HDZS_YJB_NSSBB3
	{
		public OD_FJMQYSDS_HDZS_YJB_NSSBB3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _by1;
		private string _by2;
		private string _by3;
		private decimal? _ljje;
		private string _qtjmxmjmxzdm;
		private string _qtjmxmmc;
		private string _xm;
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
		/// LJJE
		/// </summary>
		public decimal? LJJE
		{
			set{ _ljje=value;}
			get{return _ljje;}
		}
		/// <summary>
		/// QTJMXMJMXZDM
		/// </summary>
		public string QTJMXMJMXZDM
		{
			set{ _qtjmxmjmxzdm=value;}
			get{return _qtjmxmjmxzdm;}
		}
		/// <summary>
		/// QTJMXMMC
		/// </summary>
		public string QTJMXMMC
		{
			set{ _qtjmxmmc=value;}
			get{return _qtjmxmmc;}
		}
		/// <summary>
		/// XM
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		#endregion Model

	}
}
