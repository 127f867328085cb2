/*
 * Holds one row of a tax adjustment table: two int keys, a row label and an item name as strings,
 * and eight nullable decimal amounts. The last four amounts are Reserved1 to Reserved4.
 * AdjustmentAmount is not computed from ZZJE or SSJE here; each property only stores what a caller
 * assigns, so any such relation is kept outside this class.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// TaxAdjustmentProjectDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TaxAdjustmentProjectDetail
	{
		public TaxAdjustmentProjectDetail()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// RowLabel is a string that is separate from the int LineNumber, and the two are never
		/// kept in sync.
		/// </summary>
		private string _hc;
		private string _xm;
		/// <summary>
		/// All amount fields start as null, so an unfilled row reads null, not 0, for every amount.
		/// </summary>
		private decimal? _zzje;
		private decimal? _ssje;
		private decimal? _tzje;
		private decimal? _tjje;
		private decimal? _by1;
		private decimal? _by2;
		private decimal? _by3;
		private decimal? _by4;
		public int RowSerial
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string RowLabel
		{
			set{ _hc=value;}
			get{return _hc;}
		}
		public string ItemName
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		public decimal? ZZJE
		{
			set{ _zzje=value;}
			get{return _zzje;}
		}
		public decimal? SSJE
		{
			set{ _ssje=value;}
			get{return _ssje;}
		}
		public decimal? AdjustmentAmount
		{
			set{ _tzje=value;}
			get{return _tzje;}
		}
		public decimal? AdditionAmount
		{
			set{ _tjje=value;}
			get{return _tjje;}
		}
		public decimal? Reserved1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public decimal? Reserved2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public decimal? Reserved3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public decimal? Reserved4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		#endregion Model

	}
}
