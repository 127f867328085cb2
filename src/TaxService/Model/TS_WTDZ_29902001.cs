using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_WTDZ_29902001:实体类
	/// </summary>
	[Serializable]
	public class TS_WTDZ_29902001
	{
		public TS_WTDZ_29902001()
		{}
		#region Model
		private decimal _ydzse;
		private int _bxh;
		private decimal _dwse;
		private decimal _dzhs;
		private decimal _jmse;
		private decimal _jsyj;
		private int _lc;
		private decimal _sl;
		private string _sqq;
		private string _sqz;
		private string _sshy;
		private decimal _yidzse;
		private decimal _yjse;
		private decimal _ynse;
		private string _zspm;
		private string _zsxm;
		/// <summary>
		/// ydzse
		/// </summary>
		public decimal ydzse
		{
			set{ _ydzse=value;}
			get{return _ydzse;}
		}
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// dwse
		/// </summary>
		public decimal dwse
		{
			set{ _dwse=value;}
			get{return _dwse;}
		}
		/// <summary>
		/// dzhs
		/// </summary>
		public decimal dzhs
		{
			set{ _dzhs=value;}
			get{return _dzhs;}
		}
		/// <summary>
		/// jmse
		/// </summary>
		public decimal jmse
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// jsyj
		/// </summary>
		public decimal jsyj
		{
			set{ _jsyj=value;}
			get{return _jsyj;}
		}
		/// <summary>
		/// lc
		/// </summary>
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// sl
		/// </summary>
		public decimal sl
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// sqq
		/// </summary>
		public string sqq
		{
			set{ _sqq=value;}
			get{return _sqq;}
		}
		/// <summary>
		/// sqz
		/// </summary>
		public string sqz
		{
			set{ _sqz=value;}
			get{return _sqz;}
		}
		/// <summary>
		/// sshy
		/// </summary>
		public string sshy
		{
			set{ _sshy=value;}
			get{return _sshy;}
		}
		/// <summary>
		/// yidzse
		/// </summary>
		public decimal yidzse
		{
			set{ _yidzse=value;}
			get{return _yidzse;}
		}
		/// <summary>
		/// yjse
		/// </summary>
		public decimal yjse
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		/// <summary>
		/// ynse
		/// </summary>
		public decimal ynse
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		/// <summary>
		/// zspm
		/// </summary>
		public string zspm
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// zsxm
		/// </summary>
		public string zsxm
		{
			set{ _zsxm=value;}
			get{return _zsxm;}
		}
		#endregion Model
	}
}
