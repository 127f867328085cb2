/*
 * Holds one row of a detail table as eighteen serializable get/set properties named after their
 * private fields without the underscore. The ints bxh and lc default to 0, while the five strings
 * and eleven decimal? amounts stay null until set. The names fall into pairs, such as dkyb with
 * dkrmb and bjlxyb with bjlxrmb, but the class keeps each member independent and computes no value
 * from another, including zhl.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类TaxPeriodAmountRecord 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TS_YYS_20302002
	{
		public TS_YYS_20302002()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _sbh;
		/// <summary>
		/// lxqsrq and lxjzrq are strings, so they are neither parsed nor checked for order.
		/// </summary>
		private string _lxqsrq;
		private string _lxjzrq;
		private string _hbmc;
		private decimal? _zhl;
		private decimal? _dkyb;
		private decimal? _dkrmb;
		private decimal? _yl;
		private decimal? _bjlxyb;
		private decimal? _bjlxrmb;
		private decimal? _bwlxyb;
		private decimal? _bwlxrmb;
		private decimal? _cjlxyb;
		private decimal? _cjlxrmb;
		/// <summary>
		/// yslx is stored as assigned rather than computed from the amounts above.
		/// </summary>
		private decimal? _yslx;
		private string _bz;
		public int bxh
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int lc
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string sbh
		{
			set{ _sbh=value;}
			get{return _sbh;}
		}
		public string lxqsrq
		{
			set{ _lxqsrq=value;}
			get{return _lxqsrq;}
		}
		public string lxjzrq
		{
			set{ _lxjzrq=value;}
			get{return _lxjzrq;}
		}
		public string hbmc
		{
			set{ _hbmc=value;}
			get{return _hbmc;}
		}
		public decimal? zhl
		{
			set{ _zhl=value;}
			get{return _zhl;}
		}
		public decimal? dkyb
		{
			set{ _dkyb=value;}
			get{return _dkyb;}
		}
		public decimal? dkrmb
		{
			set{ _dkrmb=value;}
			get{return _dkrmb;}
		}
		public decimal? yl
		{
			set{ _yl=value;}
			get{return _yl;}
		}
		public decimal? bjlxyb
		{
			set{ _bjlxyb=value;}
			get{return _bjlxyb;}
		}
		public decimal? bjlxrmb
		{
			set{ _bjlxrmb=value;}
			get{return _bjlxrmb;}
		}
		public decimal? bwlxyb
		{
			set{ _bwlxyb=value;}
			get{return _bwlxyb;}
		}
		public decimal? bwlxrmb
		{
			set{ _bwlxrmb=value;}
			get{return _bwlxrmb;}
		}
		public decimal? cjlxyb
		{
			set{ _cjlxyb=value;}
			get{return _cjlxyb;}
		}
		public decimal? cjlxrmb
		{
			set{ _cjlxrmb=value;}
			get{return _cjlxrmb;}
		}
		public decimal? yslx
		{
			set{ _yslx=value;}
			get{return _yslx;}
		}
		public string bz
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		#endregion Model

	}
}
