using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_WTDZSK_MXBGB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_WTDZSK_MXBGB
	{
		public OD_WTDZSK_MXBGB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _bdzcbmc;
		private string _bdzcbsbh;
		private string _bdznsrmc;
		private string _bdznsrsbh;
		private decimal? _dwse;
		private int _dzhs;
		private string _flag1;
		private string _flag2;
		private string _flag3;
		private string _flag4;
		private string _flag5;
		private string _flag6;
		private string _flag7;
		private decimal? _jmse;
		private string _jmsxmc;
		private string _jmxzdm;
		private string _jsyj;
		private DateTime? _skssqq;
		private DateTime? _skssqz;
		private decimal? _sl;
		private string _sshy;
		private string _sybh;
		private string _sybz;
		private string _syzl;
		private decimal? _ydzse;
		private decimal? _yjdzse;
		private decimal? _yjsk;
		private decimal? _ynse;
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
		/// BDZCBMC
		/// </summary>
		public string BDZCBMC
		{
			set{ _bdzcbmc=value;}
			get{return _bdzcbmc;}
		}
		/// <summary>
		/// BDZCBSBH
		/// </summary>
		public string BDZCBSBH
		{
			set{ _bdzcbsbh=value;}
			get{return _bdzcbsbh;}
		}
		/// <summary>
		/// BDZNSRMC
		/// </summary>
		public string BDZNSRMC
		{
			set{ _bdznsrmc=value;}
			get{return _bdznsrmc;}
		}
		/// <summary>
		/// BDZNSRSBH
		/// </summary>
		public string BDZNSRSBH
		{
			set{ _bdznsrsbh=value;}
			get{return _bdznsrsbh;}
		}
		/// <summary>
		/// DWSE
		/// </summary>
		public decimal? DWSE
		{
			set{ _dwse=value;}
			get{return _dwse;}
		}
		/// <summary>
		/// DZHS
		/// </summary>
		public int DZHS
		{
			set{ _dzhs=value;}
			get{return _dzhs;}
		}
		/// <summary>
		/// FLAG1
		/// </summary>
		public string Flag1
		{
			set{ _flag1=value;}
			get{return _flag1;}
		}
		/// <summary>
		/// FLAG2
		/// </summary>
		public string Flag2
		{
			set{ _flag2=value;}
			get{return _flag2;}
		}
		/// <summary>
		/// FLAG3
		/// </summary>
		public string Flag3
		{
			set{ _flag3=value;}
			get{return _flag3;}
		}
		/// <summary>
		/// FLAG4
		/// </summary>
		public string Flag4
		{
			set{ _flag4=value;}
			get{return _flag4;}
		}
		/// <summary>
		/// FLAG5
		/// </summary>
		public string Flag5
		{
			set{ _flag5=value;}
			get{return _flag5;}
		}
		/// <summary>
		/// FLAG6
		/// </summary>
		public string Flag6
		{
			set{ _flag6=value;}
			get{return _flag6;}
		}
		/// <summary>
		/// FLAG7
		/// </summary>
		public string Flag7
		{
			set{ _flag7=value;}
			get{return _flag7;}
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
		/// JMSXMC
		/// </summary>
		public string JMSXMC
		{
			set{ _jmsxmc=value;}
			get{return _jmsxmc;}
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
		/// JSYJ
		/// </summary>
		public string JSYJ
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
		/// SL
		/// </summary>
		public decimal? SL
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// SSHY
		/// </summary>
		public string SSHY
		{
			set{ _sshy=value;}
			get{return _sshy;}
		}
		/// <summary>
		/// SYBH
		/// </summary>
		public string SYBH
		{
			set{ _sybh=value;}
			get{return _sybh;}
		}
		/// <summary>
		/// SYBZ
		/// </summary>
		public string SYBZ
		{
			set{ _sybz=value;}
			get{return _sybz;}
		}
		/// <summary>
		/// SYZL
		/// </summary>
		public string SYZL
		{
			set{ _syzl=value;}
			get{return _syzl;}
		}
		/// <summary>
		/// YDZSE
		/// </summary>
		public decimal? YDZSE
		{
			set{ _ydzse=value;}
			get{return _ydzse;}
		}
		/// <summary>
		/// YJDZSE
		/// </summary>
		public decimal? YJDZSE
		{
			set{ _yjdzse=value;}
			get{return _yjdzse;}
		}
		/// <summary>
		/// YJSK
		/// </summary>
		public decimal? YJSK
		{
			set{ _yjsk=value;}
			get{return _yjsk;}
		}
		/// <summary>
		/// YNSE
		/// </summary>
		public decimal? YNSE
		{
			set{ _ynse=value;}
			get{return _ynse;}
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
