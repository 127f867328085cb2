using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FSSRSB_YJTKFXZBJSBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FSSRSB_YJTKFXZBJSBB
	{
		public OD_FSSRSB_YJTKFXZBJSBB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqybtfe;
		private decimal _bqyjfe;
		private decimal _bqynfe;
		private string _dljgqz;
		private string _jbrqz;
		private string _jbrsfzh;
		private string _jfrmc;
		private string _jfrsbh;
		private decimal _jmfe;
		private string _jmxzdm;
		private string _jmxzmc;
		private string _sscpyscjyqymc;
		private string _sscpyscjyqysbh;
		private decimal _ssds;
		private DateTime? _tjckqq1;
		private DateTime? _tjckqz1;
		private decimal _zsbz;
		private string _zspmdm;
		private string _zspmmc;
		private string _zszmdm;
		private string _zszmmc;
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
		/// BQYBTFE
		/// </summary>
		public decimal BQYBTFE
		{
			set{ _bqybtfe=value;}
			get{return _bqybtfe;}
		}
		/// <summary>
		/// BQYJFE
		/// </summary>
		public decimal BQYJFE
		{
			set{ _bqyjfe=value;}
			get{return _bqyjfe;}
		}
		/// <summary>
		/// BQYNFE
		/// </summary>
		public decimal BQYNFE
		{
			set{ _bqynfe=value;}
			get{return _bqynfe;}
		}
		/// <summary>
		/// DLJGQZ
		/// </summary>
		public string DLJGQZ
		{
			set{ _dljgqz=value;}
			get{return _dljgqz;}
		}
		/// <summary>
		/// JBRQZ
		/// </summary>
		public string JBRQZ
		{
			set{ _jbrqz=value;}
			get{return _jbrqz;}
		}
		/// <summary>
		/// JBRSFZH
		/// </summary>
		public string JBRSFZH
		{
			set{ _jbrsfzh=value;}
			get{return _jbrsfzh;}
		}
		/// <summary>
		/// JFRMC
		/// </summary>
		public string JFRMC
		{
			set{ _jfrmc=value;}
			get{return _jfrmc;}
		}
		/// <summary>
		/// JFRSBH
		/// </summary>
		public string JFRSBH
		{
			set{ _jfrsbh=value;}
			get{return _jfrsbh;}
		}
		/// <summary>
		/// JMFE
		/// </summary>
		public decimal JMFE
		{
			set{ _jmfe=value;}
			get{return _jmfe;}
		}
		/// <summary>
		/// JMXZDM
		/// </summary>
		public string JMXZDM
		{
			set{ _jmxzdm=value;}
			get{return _jmxzdm;}
		}
		/// <summary>
		/// JMXZMC
		/// </summary>
		public string JMXZMC
		{
			set{ _jmxzmc=value;}
			get{return _jmxzmc;}
		}
		/// <summary>
		/// SSCPYSCJYQYMC
		/// </summary>
		public string SSCPYSCJYQYMC
		{
			set{ _sscpyscjyqymc=value;}
			get{return _sscpyscjyqymc;}
		}
		/// <summary>
		/// SSCPYSCJYQYSBH
		/// </summary>
		public string SSCPYSCJYQYSBH
		{
			set{ _sscpyscjyqysbh=value;}
			get{return _sscpyscjyqysbh;}
		}
		/// <summary>
		/// SSDS
		/// </summary>
		public decimal SSDS
		{
			set{ _ssds=value;}
			get{return _ssds;}
		}
		/// <summary>
		/// TJCKQQ1
		/// </summary>
		public DateTime? TJCKQQ1
		{
			set{ _tjckqq1=value;}
			get{return _tjckqq1;}
		}
		/// <summary>
		/// TJCKQZ1
		/// </summary>
		public DateTime? TJCKQZ1
		{
			set{ _tjckqz1=value;}
			get{return _tjckqz1;}
		}
		/// <summary>
		/// ZSBZ
		/// </summary>
		public decimal ZSBZ
		{
			set{ _zsbz=value;}
			get{return _zsbz;}
		}
		/// <summary>
		/// ZSPMDM
		/// </summary>
		public string ZSPMDM
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		/// <summary>
		/// ZSPMMC
		/// </summary>
		public string ZSPMMC
		{
			set{ _zspmmc=value;}
			get{return _zspmmc;}
		}
		/// <summary>
		/// ZSZMDM
		/// </summary>
		public string ZSZMDM
		{
			set{ _zszmdm=value;}
			get{return _zszmdm;}
		}
		/// <summary>
		/// ZSZMMC
		/// </summary>
		public string ZSZMMC
		{
			set{ _zszmmc=value;}
			get{return _zszmmc;}
		}
		#endregion Model

	}
}
