using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_YYS_20301002:实体类
	/// </summary>
	[Serializable]
	public class TS_YYS_20301002
	{
		public TS_YYS_20301002()
		{}
		#region Model
		private int _bxh;
		private decimal _jmse;
		private string _lb;
		private int _lc;
		private decimal _msr;
		private decimal _qcqjse;
		private decimal _qqdjse;
		private decimal _skxj;
		private decimal _sl;
		private string _xm;
		private decimal _ybqjse;
		private decimal _ybse;
		private decimal _ybxj;
		private decimal _yjqjse;
		private decimal _yjse;
		private decimal _yjxj;
		private decimal _ynse;
		private decimal _ysjce;
		private decimal _yssr;
		private decimal _ysyye;
		/// <summary>
		/// bxh
		/// </summary>
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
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
		/// msr
		/// </summary>
		public decimal msr
		{
			set{ _msr=value;}
			get{return _msr;}
		}
		/// <summary>
		/// qcqjse
		/// </summary>
		public decimal qcqjse
		{
			set{ _qcqjse=value;}
			get{return _qcqjse;}
		}
		/// <summary>
		/// qqdjse
		/// </summary>
		public decimal qqdjse
		{
			set{ _qqdjse=value;}
			get{return _qqdjse;}
		}
		/// <summary>
		/// skxj
		/// </summary>
		public decimal skxj
		{
			set{ _skxj=value;}
			get{return _skxj;}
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
		/// xm
		/// </summary>
		public string xm
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// ybqjse
		/// </summary>
		public decimal ybqjse
		{
			set{ _ybqjse=value;}
			get{return _ybqjse;}
		}
		/// <summary>
		/// ybse
		/// </summary>
		public decimal ybse
		{
			set{ _ybse=value;}
			get{return _ybse;}
		}
		/// <summary>
		/// ybxj
		/// </summary>
		public decimal ybxj
		{
			set{ _ybxj=value;}
			get{return _ybxj;}
		}
		/// <summary>
		/// yjqjse
		/// </summary>
		public decimal yjqjse
		{
			set{ _yjqjse=value;}
			get{return _yjqjse;}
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
		/// yjxj
		/// </summary>
		public decimal yjxj
		{
			set{ _yjxj=value;}
			get{return _yjxj;}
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
		/// ysjce
		/// </summary>
		public decimal ysjce
		{
			set{ _ysjce=value;}
			get{return _ysjce;}
		}
		/// <summary>
		/// yssr
		/// </summary>
		public decimal yssr
		{
			set{ _yssr=value;}
			get{return _yssr;}
		}
		/// <summary>
		/// ysyye
		/// </summary>
		public decimal ysyye
		{
			set{ _ysyye=value;}
			get{return _ysyye;}
		}
		#endregion Model
	}
}
