/*
 * Plain serializable record whose four properties pass straight through to private fields without
 * validation.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 发票最高开票限额申请明细
	/// </summary>
	[Serializable]
	public class FP_FWSKXE_InvoiceDetail
	{
		public FP_FWSKXE_InvoiceDetail()
		{}
		#region Model
		private string _id;
		private string _ivoicetypecode;
		/// <summary>
		/// Nullable int, so an unset value reads as null rather than 0.
		/// </summary>
		private int? _isfirst;
		/// <summary>
		/// Held as text rather than a decimal, so any amount comparison needs parsing first.
		/// </summary>
		private string _highestjeper;
		/// <summary>
		/// ID
		/// </summary>
		public string ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// IvoiceTypeCode
		/// </summary>
		public string IvoiceTypeCode
		{
			set{ _ivoicetypecode=value;}
			get{return _ivoicetypecode;}
		}
		/// <summary>
		/// IsFirst
		/// </summary>
		public int? IsFirst
		{
			set{ _isfirst=value;}
			get{return _isfirst;}
		}
		/// <summary>
		/// HighestJEPer
		/// </summary>
		public string HighestJEPer
		{
			set{ _highestjeper=value;}
			get{return _highestjeper;}
		}
		#endregion Model

	}
}
