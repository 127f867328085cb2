using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_FSSRSB_FSSRTYSBB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_FSSRSB_FSSRTYSBB
	{
		public OD_FSSRSB_FSSRTYSBB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _bqybtfe;
		private decimal _bqyjfe;
		private decimal _bqynfe;
		private string _bz;
		private string _dljgqz;
		private DateTime? _fkssqq1;
		private DateTime? _fkssqz1;
		private string _jbrqz;
		private string _jbrsfzh;
		private string _jfrmc;
		private string _jfrsbh;
		private decimal _jfyj;
		private decimal _jmfe;
		private string _jmxzdm;
		private string _jmxzmc;
		private decimal _kcs;
		private decimal _yjfjs;
		private decimal _yjfjsjce;
		private string _zgdwmc;
		private string _zgdwsbh;
		private decimal _zsbl;
		private decimal _zsbz;
		private string _zspmdm;
		private string _zspmmc;
		private string _zsxmdm;
		private string _zsxmmc;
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
		/// BZ
		/// </summary>
		public string BZ
		{
			set{ _bz=value;}
			get{return _bz;}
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
		/// FKSSQQ1
		/// </summary>
		public DateTime? FKSSQQ1
		{
			set{ _fkssqq1=value;}
			get{return _fkssqq1;}
		}
		/// <summary>
		/// FKSSQZ1
		/// </summary>
		public DateTime? FKSSQZ1
		{
			set{ _fkssqz1=value;}
			get{return _fkssqz1;}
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
		/// JFYJ
		/// </summary>
		public decimal JFYJ
		{
			set{ _jfyj=value;}
			get{return _jfyj;}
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
		/// KCS
		/// </summary>
		public decimal KCS
		{
			set{ _kcs=value;}
			get{return _kcs;}
		}
		/// <summary>
		/// YJFJS
		/// </summary>
		public decimal YJFJS
		{
			set{ _yjfjs=value;}
			get{return _yjfjs;}
		}
		/// <summary>
		/// YJFJSJCE
		/// </summary>
		public decimal YJFJSJCE
		{
			set{ _yjfjsjce=value;}
			get{return _yjfjsjce;}
		}
		/// <summary>
		/// ZGDWMC
		/// </summary>
		public string ZGDWMC
		{
			set{ _zgdwmc=value;}
			get{return _zgdwmc;}
		}
		/// <summary>
		/// ZGDWSBH
		/// </summary>
		public string ZGDWSBH
		{
			set{ _zgdwsbh=value;}
			get{return _zgdwsbh;}
		}
		/// <summary>
		/// ZSBL
		/// </summary>
		public decimal ZSBL
		{
			set{ _zsbl=value;}
			get{return _zsbl;}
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
		/// ZSXMDM
		/// </summary>
		public string ZSXMDM
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		/// <summary>
		/// ZSXMMC
		/// </summary>
		public string ZSXMMC
		{
			set{ _zsxmmc=value;}
			get{return _zsxmmc;}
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
