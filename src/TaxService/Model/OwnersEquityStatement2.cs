/*
 * Holds one row of nine current-year and nine prior-year nullable amounts next to a row and column
 * number. Every property passes straight through to its own private field, and nothing is
 * validated or totalled.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class OwnersEquityStatement2
	{
		#region 构造函数
		public OwnersEquityStatement2()
		{
		}
		#endregion
		#region 模型
		/// <summary>
		/// The _bn fields back the CurrentYearAmount properties and the _sn fields back the
		/// PriorYearAmount ones; under runtime serialization these private names are what identify
		/// the stored values.
		/// </summary>
		private int _bxh;private int _lc;private decimal? _bn1;private decimal? _bn2;private decimal? _bn3;
		private decimal? _bn4;private decimal? _bn5;private decimal? _bn6;private decimal? _bn7;private decimal? _bn8;
		private decimal? _bn9;private decimal? _sn1;private decimal? _sn2;private decimal? _sn3;private decimal? _sn4;
		private decimal? _sn5;private decimal? _sn6;private decimal? _sn7;private decimal? _sn8;private decimal? _sn9;
		public int RowNo{set{ _bxh=value;}get{return _bxh;}}
		public int ColumnNo{set{ _lc=value;}get{return _lc;}}
		/// <summary>
		/// The numbered amounts are not tied to each other in any way, so any rule that spans
		/// several columns belongs to the caller; null still means the amount was not given.
		/// </summary>
		public decimal? CurrentYearAmount1{set{ _bn1=value;}get{return _bn1;}}
		public decimal? CurrentYearAmount2{set{ _bn2=value;}get{return _bn2;}}
		public decimal? CurrentYearAmount3{set{ _bn3=value;}get{return _bn3;}}
		public decimal? CurrentYearAmount4{set{ _bn4=value;}get{return _bn4;}}
		public decimal? CurrentYearAmount5{set{ _bn5=value;}get{return _bn5;}}
		public decimal? CurrentYearAmount6{set{ _bn6=value;}get{return _bn6;}}
		public decimal? CurrentYearAmount7{set{ _bn7=value;}get{return _bn7;}}
		public decimal? CurrentYearAmount8{set{ _bn8=value;}get{return _bn8;}}
		public decimal? CurrentYearAmount9{set{ _bn9=value;}get{return _bn9;}}
		/// <summary>
		/// The prior-year group has the same layout as the current-year group, index 1 to 9, and
		/// matches the BN/SN shape of TS_CW_JRQYKJ_KGJT_Syzqy without its XM item.
		/// </summary>
		public decimal? PriorYearAmount1{set{ _sn1=value;}get{return _sn1;}}
		public decimal? PriorYearAmount2{set{ _sn2=value;}get{return _sn2;}}
		public decimal? PriorYearAmount3{set{ _sn3=value;}get{return _sn3;}}
		public decimal? PriorYearAmount4{set{ _sn4=value;}get{return _sn4;}}
		public decimal? PriorYearAmount5{set{ _sn5=value;}get{return _sn5;}}
		public decimal? PriorYearAmount6{set{ _sn6=value;}get{return _sn6;}}
		public decimal? PriorYearAmount7{set{ _sn7=value;}get{return _sn7;}}
		public decimal? PriorYearAmount8{set{ _sn8=value;}get{return _sn8;}}
		public decimal? PriorYearAmount9{set{ _sn9=value;}get{return _sn9;}}
		#endregion
	}
}
