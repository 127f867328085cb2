using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_WTDZSK_MXBGB:实体类
	/// </summary>
	[Serializable]
	public class TS_WTDZSK_MXBGB
	{
		public TS_WTDZSK_MXBGB()
		{}
		#region Model
		private string _bdzcbmc;
		private string _bdzcbsbh;
		private string _bdznsrmc;
		private string _bdznsrsbh;
		private int _bxh;
		private decimal _dwse;
		private decimal _dzhs;
		private string _flag1;
		private string _flag2;
		private string _flag3;
		private decimal _jmse;
		private string _jmsxmc;
		private string _jmxzdm;
		private string _jsyj;
		private int _lc;
		private DateTime _skssqq;
		private DateTime _skssqz;
		private decimal _sl;
		private string _sshy;
		private string _sybh;
		private string _sybz;
		private string _syzl;
		private decimal _ydzse;
		private decimal _yjdzse;
		private decimal _yjsk;
		private decimal _ynse;
		private string _zspm;
		private string _zsxm;
		private string _zszm;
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
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// DWSE
		/// </summary>
		public decimal DWSE
		{
			set{ _dwse=value;}
			get{return _dwse;}
		}
		/// <summary>
		/// DZHS
		/// </summary>
		public decimal DZHS
		{
			set{ _dzhs=value;}
			get{return _dzhs;}
		}
		/// <summary>
		/// Flag1
		/// </summary>
		public string Flag1
		{
			set{ _flag1=value;}
			get{return _flag1;}
		}
		/// <summary>
		/// Flag2
		/// </summary>
		public string Flag2
		{
			set{ _flag2=value;}
			get{return _flag2;}
		}
		/// <summary>
		/// Flag3
		/// </summary>
		public string Flag3
		{
			set{ _flag3=value;}
			get{return _flag3;}
		}
		/// <summary>
		/// JMSE
		/// </summary>
		public decimal JMSE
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
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// SKSSQQ
		/// </summary>
		public DateTime SKSSQQ
		{
			set{ _skssqq=value;}
			get{return _skssqq;}
		}
		/// <summary>
		/// SKSSQZ
		/// </summary>
		public DateTime SKSSQZ
		{
			set{ _skssqz=value;}
			get{return _skssqz;}
		}
		/// <summary>
		/// SL
		/// </summary>
		public decimal SL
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
		public decimal YDZSE
		{
			set{ _ydzse=value;}
			get{return _ydzse;}
		}
		/// <summary>
		/// YJDZSE
		/// </summary>
		public decimal YJDZSE
		{
			set{ _yjdzse=value;}
			get{return _yjdzse;}
		}
		/// <summary>
		/// YJSK
		/// </summary>
		public decimal YJSK
		{
			set{ _yjsk=value;}
			get{return _yjsk;}
		}
		/// <summary>
		/// YNSE
		/// </summary>
		public decimal YNSE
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
