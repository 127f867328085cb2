/*
 * Holds one row of a form's numeric cells, keyed by BXH and LC, as a serializable record with no
 * logic. Each property reads and writes only its own backing field, and nothing is computed,
 * checked or cross-linked.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_ZZ_FLZL1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_ZZ_FLZL1
	{
		public OD_ZZ_FLZL1()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are plain ints, so an unset key reads as 0 and cannot be told apart from a
		/// real 0.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Every amount is nullable and starts as null, so a blank cell stays distinct from 0.
		/// Callers must handle null before arithmetic, because adding a null decimal? to 5 yields
		/// null, not 5.
		/// </summary>
		private decimal? _hj_xse;
		/// <summary>
		/// HJ_XSE and HJ_YNSE are stored values, not computed ones. No code here keeps them in line
		/// with the other _XSE and _YNSE pairs.
		/// </summary>
		private decimal? _hj_ynse;
		private decimal? _jshj;
		private decimal? _kch_xse;
		private decimal? _kch_ynse;
		private decimal? _kjqtfp_xse;
		private decimal? _kjqtfp_ynse;
		private decimal? _kjskzzszyfp_xse;
		private decimal? _kjskzzszyfp_ynse;
		private decimal? _nsjctz_xse;
		private decimal? _nsjctz_ynse;
		private decimal? _wkjfp_xse;
		private decimal? _wkjfp_ynse;
		/// <summary>
		/// Unlike the other amounts, this field has no _XSE/_YNSE partner.
		/// </summary>
		private decimal? _ysfwkcxmbjsjkcje;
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
		/// HJ_XSE
		/// </summary>
		public decimal? HJ_XSE
		{
			// The setters store any value as given, including negatives and any scale; no rounding
			// or range check happens here.
			set{ _hj_xse=value;}
			get{return _hj_xse;}
		}
		/// <summary>
		/// HJ_YNSE
		/// </summary>
		public decimal? HJ_YNSE
		{
			set{ _hj_ynse=value;}
			get{return _hj_ynse;}
		}
		/// <summary>
		/// JSHJ
		/// </summary>
		public decimal? JSHJ
		{
			set{ _jshj=value;}
			get{return _jshj;}
		}
		/// <summary>
		/// KCH_XSE
		/// </summary>
		public decimal? KCH_XSE
		{
			set{ _kch_xse=value;}
			get{return _kch_xse;}
		}
		/// <summary>
		/// KCH_YNSE
		/// </summary>
		public decimal? KCH_YNSE
		{
			set{ _kch_ynse=value;}
			get{return _kch_ynse;}
		}
		/// <summary>
		/// KJQTFP_XSE
		/// </summary>
		public decimal? KJQTFP_XSE
		{
			set{ _kjqtfp_xse=value;}
			get{return _kjqtfp_xse;}
		}
		/// <summary>
		/// KJQTFP_YNSE
		/// </summary>
		public decimal? KJQTFP_YNSE
		{
			set{ _kjqtfp_ynse=value;}
			get{return _kjqtfp_ynse;}
		}
		/// <summary>
		/// KJSKZZSZYFP_XSE
		/// </summary>
		public decimal? KJSKZZSZYFP_XSE
		{
			set{ _kjskzzszyfp_xse=value;}
			get{return _kjskzzszyfp_xse;}
		}
		/// <summary>
		/// KJSKZZSZYFP_YNSE
		/// </summary>
		public decimal? KJSKZZSZYFP_YNSE
		{
			set{ _kjskzzszyfp_ynse=value;}
			get{return _kjskzzszyfp_ynse;}
		}
		/// <summary>
		/// NSJCTZ_XSE
		/// </summary>
		public decimal? NSJCTZ_XSE
		{
			set{ _nsjctz_xse=value;}
			get{return _nsjctz_xse;}
		}
		/// <summary>
		/// NSJCTZ_YNSE
		/// </summary>
		public decimal? NSJCTZ_YNSE
		{
			set{ _nsjctz_ynse=value;}
			get{return _nsjctz_ynse;}
		}
		/// <summary>
		/// WKJFP_XSE
		/// </summary>
		public decimal? WKJFP_XSE
		{
			set{ _wkjfp_xse=value;}
			get{return _wkjfp_xse;}
		}
		/// <summary>
		/// WKJFP_YNSE
		/// </summary>
		public decimal? WKJFP_YNSE
		{
			set{ _wkjfp_ynse=value;}
			get{return _wkjfp_ynse;}
		}
		/// <summary>
		/// YSFWKCXMBJSJKCJE
		/// </summary>
		public decimal? YSFWKCXMBJSJKCJE
		{
			set{ _ysfwkcxmbjsjkcje=value;}
			get{return _ysfwkcxmbjsjkcje;}
		}
		#endregion Model

	}
}
