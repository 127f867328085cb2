using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_WTDZSK_BGB:实体类
	/// </summary>
	[Serializable]
	public class TS_WTDZSK_BGB
	{
		public TS_WTDZSK_BGB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private DateTime _bdzrskssqq;
		private DateTime _bdzrskssqz;
		private string _bz;
		private decimal _dwse;
		private decimal _dzhs;
		private DateTime _dzrskssqq;
		private DateTime _dzrskssqz;
		private string _flag1;
		private decimal _jmse;
		private decimal _jsyj;
		private decimal _sl;
		private string _sshy;
		private decimal _ydzse;
		private decimal _yjdzse;
		private decimal _yjsk;
		private decimal _ynse;
		private string _zspm;
		private string _zsxm;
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
		/// BDZRSKSSQQ
		/// </summary>
		public DateTime BDZRSKSSQQ
		{
			set{ _bdzrskssqq=value;}
			get{return _bdzrskssqq;}
		}
		/// <summary>
		/// BDZRSKSSQZ
		/// </summary>
		public DateTime BDZRSKSSQZ
		{
			set{ _bdzrskssqz=value;}
			get{return _bdzrskssqz;}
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
		/// DZRSKSSQQ
		/// </summary>
		public DateTime DZRSKSSQQ
		{
			set{ _dzrskssqq=value;}
			get{return _dzrskssqq;}
		}
		/// <summary>
		/// DZRSKSSQZ
		/// </summary>
		public DateTime DZRSKSSQZ
		{
			set{ _dzrskssqz=value;}
			get{return _dzrskssqz;}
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
		/// JMSE
		/// </summary>
		public decimal JMSE
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// JSYJ
		/// </summary>
		public decimal JSYJ
		{
			set{ _jsyj=value;}
			get{return _jsyj;}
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
		#endregion Model
	}
}
