/*
 * Holds one named item row with a current-year and prior-year amount, both decimal? so either can
 * be left empty; properties store and return values unchanged.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class ItemAmountSchedule
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		/// <summary>
		/// ItemName is free text and is not checked against any list; duplicate names across rows
		/// are not prevented here.
		/// </summary>
		private string _xm;
		private decimal? _bns;
		private decimal? _sns;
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
		/// ItemName
		/// </summary>
		public string ItemName
		{
			get{return _xm;}
			set{_xm=value;}
		}

		/// <summary>
		/// CurrentYearAmount
		/// </summary>
		public decimal? CurrentYearAmount
		{
			get{return _bns;}
			set{_bns=value;}
		}

		/// <summary>
		/// PriorYearAmount
		/// </summary>
		public decimal? PriorYearAmount
		{
			get{return _sns;}
			set{_sns=value;}
		}
		#endregion
	}
}
