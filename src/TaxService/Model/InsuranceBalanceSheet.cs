/*
 * Carries one report line keyed by SequenceNo and LineNo, with two nullable balances that each
 * read null until assigned. The class only stores values and does no arithmetic between them.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// InsuranceBalanceSheet:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class InsuranceBalanceSheet
	{
		public InsuranceBalanceSheet()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Both balances are decimal? fields, so a missing figure stays null instead of becoming
		/// zero, and any code that adds them must handle null.
		/// </summary>
		private decimal? _qmye;
		private decimal? _ncye;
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
		/// 期末余额
		/// </summary>
		public decimal? ClosingBalance
		{
			set{ _qmye=value;}
			get{return _qmye;}
		}
		/// <summary>
		/// 年初余额
		/// </summary>
		public decimal? NCYE
		{
			// NCYE is the setter and getter for _ncye, the second nullable balance.
			set{ _ncye=value;}
			get{return _ncye;}
		}
		#endregion Model

	}
}
