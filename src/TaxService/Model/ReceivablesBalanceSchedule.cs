/*
 * Holds one line of a receivables balance schedule: row keys plus ending and opening balances as
 * decimal?, passed through without checks.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class ReceivablesBalanceSchedule
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Ending balance is declared before opening balance; both stay null until set, and no
		/// relation between them is enforced.
		/// </summary>
		private decimal? _qmzmye;
		private decimal? _nczmye;
		#endregion

		#region 对象成员


		/// <summary>
		/// SerialNumber
		/// </summary>
		public int SerialNumber
		{
			get{return _bxh;}
			set{_bxh=value;}
		}

		/// <summary>
		/// LineNumber
		/// </summary>
		public int LineNumber
		{
			get{return _lc;}
			set{_lc=value;}
		}

		/// <summary>
		/// EndingBalance
		/// </summary>
		public decimal? EndingBalance
		{
			get{return _qmzmye;}
			set{_qmzmye=value;}
		}

		/// <summary>
		/// OpeningBalance
		/// </summary>
		public decimal? OpeningBalance
		{
			get{return _nczmye;}
			set{_nczmye=value;}
		}
		#endregion
	}
}
