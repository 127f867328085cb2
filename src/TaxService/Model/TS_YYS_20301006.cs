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
		private string _dkdjpzh;
		private string _dkdjsbh;
		private decimal? _dkdjsk;
		private string _dkdjsqq;
		private string _dkdjsqz;
		private string _jkpzh;
		private decimal? _jmse;
		private string _jmssqq;
		private string _jmssqz;
		private string _jmswsh;
		private string _lb;
		private int _lc;
		private string _rkpzh;
		private string _rksqq;
		private string _rksqz;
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
		public string dkdjpzh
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
		public string dkdjsqq
		{
			set{ _dkdjsqq=value;}
			get{return _dkdjsqq;}
		}
		/// <summary>
		/// dkdjsqz
		/// </summary>
		public string dkdjsqz
		{
			set{ _dkdjsqz=value;}
			get{return _dkdjsqz;}
		}
		/// <summary>
		/// jkpzh
		/// </summary>
		public string jkpzh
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
		public string jmssqq
		{
			set{ _jmssqq=value;}
			get{return _jmssqq;}
		}
		/// <summary>
		/// jmssqz
		/// </summary>
		public string jmssqz
		{
			set{ _jmssqz=value;}
			get{return _jmssqz;}
		}
		/// <summary>
		/// jmswsh
		/// </summary>
		public string jmswsh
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
		public string rkpzh
		{
			set{ _rkpzh=value;}
			get{return _rkpzh;}
		}
		/// <summary>
		/// rksqq
		/// </summary>
		public string rksqq
		{
			set{ _rksqq=value;}
			get{return _rksqq;}
		}
		/// <summary>
		/// rksqz
		/// </summary>
		public string rksqz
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
