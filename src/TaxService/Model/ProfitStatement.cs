/*
 * Holds a row and line position with two nullable balances behind pass-through properties, as a
 * serializable record.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class ProfitStatement
	{
		public ProfitStatement() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		private decimal? _ncs;
		private decimal? _nms;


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
		public decimal? BeginningBalance
		{
		  get{return _ncs;}	set{_ncs = value;}
        }
		/// <summary>
		/// EndingBalance reads _nms, whereas EnterpriseBalanceSheet.EndingBalance reads _qms, so
		/// mapping code should not assume matching field names.
		/// </summary>
		public decimal? EndingBalance
		{
		  get{return _nms;}	set{_nms = value;}
        }


		#endregion Public Properties
	}
}
