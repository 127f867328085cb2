/*
 * Holds one line of a report as a serializable record: two integer keys and a non-nullable decimal
 * amount that starts at zero and has no separate unset state.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// BusinessTaxDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class BusinessTaxDetail
	{
		public BusinessTaxDetail()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The explicit zero equals the decimal default, so an unassigned amount reads as 0 and
		/// cannot be told apart from a real zero.
		/// </summary>
		private decimal _je= 0;
		/// <summary>
		/// 报表号
		/// </summary>
		public int SequenceNo
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 行次
		/// </summary>
		public int LineNo
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 金额
		/// </summary>
		public decimal Amount
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model

	}
}
