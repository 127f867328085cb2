using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_Com_dqdezxsbb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_Com_dqdezxsbb
	{
		public OD_XF_Com_dqdezxsbb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _bqybtse;
		private decimal? _bqyjse;
		private decimal? _bqynse;
		private string _by1;
		private decimal? _hdjsyj;
		private decimal? _hdynse;
		private decimal? _jmse;
		private string _jmxz;
		private decimal? _jsyj;
		private DateTime? _skssqq;
		private DateTime? _skssqz;
		private decimal? _slzsl;
		private string _xfslb;
		private decimal? _ysx;
		private string _zspm;
		private string _zsxm;
		private string _zszm;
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
		/// BQYBTSE
		/// </summary>
		public decimal? BQYBTSE
		{
			set{ _bqybtse=value;}
			get{return _bqybtse;}
		}
		/// <summary>
		/// BQYJSE
		/// </summary>
		public decimal? BQYJSE
		{
			set{ _bqyjse=value;}
			get{return _bqyjse;}
		}
		/// <summary>
		/// BQYNSE
		/// </summary>
		public decimal? BQYNSE
		{
			set{ _bqynse=value;}
			get{return _bqynse;}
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
		/// HDJSYJ
		/// </summary>
		public decimal? HDJSYJ
		{
			set{ _hdjsyj=value;}
			get{return _hdjsyj;}
		}
		/// <summary>
		/// HDYNSE
		/// </summary>
		public decimal? HDYNSE
		{
			set{ _hdynse=value;}
			get{return _hdynse;}
		}
		/// <summary>
		/// JMSE
		/// </summary>
		public decimal? JMSE
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// JMXZ
		/// </summary>
		public string JMXZ
		{
			set{ _jmxz=value;}
			get{return _jmxz;}
		}
		/// <summary>
		/// JSYJ
		/// </summary>
		public decimal? JSYJ
		{
			set{ _jsyj=value;}
			get{return _jsyj;}
		}
		/// <summary>
		/// SKSSQQ
		/// </summary>
		public DateTime? SKSSQQ
		{
			set{ _skssqq=value;}
			get{return _skssqq;}
		}
		/// <summary>
		/// SKSSQZ
		/// </summary>
		public DateTime? SKSSQZ
		{
			set{ _skssqz=value;}
			get{return _skssqz;}
		}
		/// <summary>
		/// SLZSL
		/// </summary>
		public decimal? SLZSL
		{
			set{ _slzsl=value;}
			get{return _slzsl;}
		}
		/// <summary>
		/// XFSLB
		/// </summary>
		public string XFSLB
		{
			set{ _xfslb=value;}
			get{return _xfslb;}
		}
		/// <summary>
		/// YSX
		/// </summary>
		public decimal? YSX
		{
			set{ _ysx=value;}
			get{return _ysx;}
		}
		/// <summary>
		/// ZSPM
		/// </summary>
		public string ZSPM
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// ZSXM
		/// </summary>
		public string ZSXM
		{
			set{ _zsxm=value;}
			get{return _zsxm;}
		}
		/// <summary>
		/// ZSZM
		/// </summary>
		public string ZSZM
		{
			set{ _zszm=value;}
			get{return _zszm;}
		}
		#endregion Model

	}
}
