/*
 * Serializable data holder for one row of invoice-purchase detail. Every property reads and writes
 * its own private field with no validation or conversion.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 发票领购明细
	/// </summary>
	[Serializable]
	public class FP_FPLG_Detail
	{
		/// <summary>
		/// The empty constructor lets callers use object initializers. Each string starts as null
		/// and AmountThis starts at 0.
		/// </summary>
		public FP_FPLG_Detail()
		{}
		#region Model
		/// <summary>
		/// No uniqueness is enforced here, so several detail rows may carry the same ApplyID value.
		/// </summary>
		private string _applyid;
		private string _invoicetypecode;
		private string _invoicetypename;
		private string _invoiccode;
		/// <summary>
		/// InvoiceNumQ and InvoiceNumZ are plain strings, so any numeric comparison between them
		/// has to parse them first.
		/// </summary>
		private string _invoicenumq;
		private string _invoicenumz;
		/// <summary>
		/// Non-nullable, so an unset count reads as 0 and can't be told apart from an explicit
		/// zero.
		/// </summary>
		private int _amountthis;
		private string _isyj;
		/// <summary>
		/// These three values are stored as strings, and nothing here checks their format.
		/// </summary>
		private string _myzggpsl;
		private string _mczggpsl;
		private string _zgcpsl;
		private string _iswriteic;
		/// <summary>
		/// Unlike AmountThis this is nullable, so null can mark a value that was never supplied,
		/// separately from 0.
		/// </summary>
		private int? _highamountthis;
		/// <summary>
		/// ApplyID
		/// </summary>
		public string ApplyID
		{
			set{ _applyid=value;}
			get{return _applyid;}
		}
		/// <summary>
		/// InvoiceTypeCode
		/// </summary>
		public string InvoiceTypeCode
		{
			set{ _invoicetypecode=value;}
			get{return _invoicetypecode;}
		}
		/// <summary>
		/// InvoiceTypeName
		/// </summary>
		public string InvoiceTypeName
		{
			set{ _invoicetypename=value;}
			get{return _invoicetypename;}
		}
		/// <summary>
		/// InvoicCode
		/// </summary>
		public string InvoicCode
		{
			set{ _invoiccode=value;}
			get{return _invoiccode;}
		}
		/// <summary>
		/// InvoiceNumQ
		/// </summary>
		public string InvoiceNumQ
		{
			set{ _invoicenumq=value;}
			get{return _invoicenumq;}
		}
		/// <summary>
		/// InvoiceNumZ
		/// </summary>
		public string InvoiceNumZ
		{
			set{ _invoicenumz=value;}
			get{return _invoicenumz;}
		}
		/// <summary>
		/// AmountThis
		/// </summary>
		public int AmountThis
		{
			set{ _amountthis=value;}
			get{return _amountthis;}
		}
		/// <summary>
		/// IsYJ
		/// </summary>
		public string IsYJ
		{
			set{ _isyj=value;}
			get{return _isyj;}
		}
		/// <summary>
		/// Myzggpsl
		/// </summary>
		public string Myzggpsl
		{
			set{ _myzggpsl=value;}
			get{return _myzggpsl;}
		}
		/// <summary>
		/// Mczggpsl
		/// </summary>
		public string Mczggpsl
		{
			set{ _mczggpsl=value;}
			get{return _mczggpsl;}
		}
		/// <summary>
		/// Zgcpsl
		/// </summary>
		public string Zgcpsl
		{
			set{ _zgcpsl=value;}
			get{return _zgcpsl;}
		}
		/// <summary>
		/// IsWriteIC
		/// </summary>
		public string IsWriteIC
		{
			set{ _iswriteic=value;}
			get{return _iswriteic;}
		}
		/// <summary>
		/// HighAmountThis
		/// </summary>
		public int? HighAmountThis
		{
			set{ _highamountthis=value;}
			get{return _highamountthis;}
		}
		#endregion Model

	}
}
