using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YYS_20301006:实体类
	/// </summary>
	[Serializable]
	public class TS_YYS_20301006
	{
		public TS_YYS_20301006()
		{}
		#region Model
		private int _bxh;
		private decimal _dkdjpzh;
		private string _dkdjsbh;
		private decimal? _dkdjsk;
		private decimal _dkdjsqq;
		private decimal _dkdjsqz;
		private decimal _jkpzh;
		private decimal? _jmse;
		private decimal _jmssqq;
		private decimal _jmssqz;
		private decimal _jmswsh;
		private string _lb;
		private int _lc;
		private decimal _rkpzh;
		private decimal _rksqq;
		private decimal _rksqz;
		private decimal? _rkyyse;
		private string _xm;
		private decimal? _ynse;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// dkdjpzh
		/// </summary>
		public decimal dkdjpzh
		{
			set{ _dkdjpzh=value;}
			get{return _dkdjpzh;}
		}
		/// <summary>
		/// dkdjsbh
		/// </summary>
		public string dkdjsbh
		{
			set{ _dkdjsbh=value;}
			get{return _dkdjsbh;}
		}
		/// <summary>
		/// dkdjsk
		/// </summary>
		public decimal? dkdjsk
		{
			set{ _dkdjsk=value;}
			get{return _dkdjsk;}
		}
		/// <summary>
		/// dkdjsqq
		/// </summary>
		public decimal dkdjsqq
		{
			set{ _dkdjsqq=value;}
			get{return _dkdjsqq;}
		}
		/// <summary>
		/// dkdjsqz
		/// </summary>
		public decimal dkdjsqz
		{
			set{ _dkdjsqz=value;}
			get{return _dkdjsqz;}
		}
		/// <summary>
		/// jkpzh
		/// </summary>
		public decimal jkpzh
		{
			set{ _jkpzh=value;}
			get{return _jkpzh;}
		}
		/// <summary>
		/// jmse
		/// </summary>
		public decimal? jmse
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// jmssqq
		/// </summary>
		public decimal jmssqq
		{
			set{ _jmssqq=value;}
			get{return _jmssqq;}
		}
		/// <summary>
		/// jmssqz
		/// </summary>
		public decimal jmssqz
		{
			set{ _jmssqz=value;}
			get{return _jmssqz;}
		}
		/// <summary>
		/// jmswsh
		/// </summary>
		public decimal jmswsh
		{
			set{ _jmswsh=value;}
			get{return _jmswsh;}
		}
		/// <summary>
		/// lb
		/// </summary>
		public string lb
		{
			set{ _lb=value;}
			get{return _lb;}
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
		/// rkpzh
		/// </summary>
		public decimal rkpzh
		{
			set{ _rkpzh=value;}
			get{return _rkpzh;}
		}
		/// <summary>
		/// rksqq
		/// </summary>
		public decimal rksqq
		{
			set{ _rksqq=value;}
			get{return _rksqq;}
		}
		/// <summary>
		/// rksqz
		/// </summary>
		public decimal rksqz
		{
			set{ _rksqz=value;}
			get{return _rksqz;}
		}
		/// <summary>
		/// rkyyse
		/// </summary>
		public decimal? rkyyse
		{
			set{ _rkyyse=value;}
			get{return _rkyyse;}
		}
		/// <summary>
		/// xm
		/// </summary>
		public string xm
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// ynse
		/// </summary>
		public decimal? ynse
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		#endregion Model
	}
}
