/*
 * Holds one balance line as a serializable record: row and line positions, an item name and two
 * nullable balances, each property passing straight to its field.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class EnterpriseBalanceSheet
	{
		public EnterpriseBalanceSheet() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _ncs;
		private decimal? _qms;


		#endregion Private Members
		#region Public Properties
		public int RowNumber
		{
		  get{return _bxh;}	set{_bxh = value;}
        }
		public int LineNumber
		{
		  get{return _lc;}	set{_lc = value;}
        }
		public string ItemName
		{
		  get{return _xm;}	set{_xm = value;}
        }
		public decimal? BeginningBalance
		{
		  get{return _ncs;}	set{_ncs = value;}
        }
		/// <summary>
		/// EndingBalance is backed by _qms, while ProfitStatement.EndingBalance is backed by _nms,
		/// so mapping code must not assume matching field names.
		/// </summary>
		public decimal? EndingBalance
		{
		  get{return _qms;}	set{_qms = value;}
        }


		#endregion Public Properties
	}
}
