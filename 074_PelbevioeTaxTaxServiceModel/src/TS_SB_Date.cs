using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_SB_Date:实体类
	/// </summary>
	[Serializable]
	public class TS_SB_Date
	{
		public TS_SB_Date()
		{}
		#region Model
		private string _monthendstring1;
		private int _monthmonthint;
		private string _monthspanstring;
		private string _monthstring;
		private string _monthstringl;
		private string _monthstringlast;
		private string _monthstringp;
		private decimal _seasonendstring;
		private int _seasonseasonint;
		private string _seasonspanstring;
		private string _seasonstartstring;
		private string _seasonstring;
		private string _seasonstringl;
		private string _seasonstringlast;
		private string _seasonstringp;
		private string _yearspanstring;
		private string _yearstring;
		/// <summary>
		/// MonthEndString1
		/// </summary>
		public string MonthEndString1
		{
			set{ _monthendstring1=value;}
			get{return _monthendstring1;}
		}
		/// <summary>
		/// MonthMonthInt
		/// </summary>
		public int MonthMonthInt
		{
			set{ _monthmonthint=value;}
			get{return _monthmonthint;}
		}
		/// <summary>
		/// MonthSpanString
		/// </summary>
		public string MonthSpanString
		{
			set{ _monthspanstring=value;}
			get{return _monthspanstring;}
		}
		/// <summary>
		/// MonthString
		/// </summary>
		public string MonthString
		{
			set{ _monthstring=value;}
			get{return _monthstring;}
		}
		/// <summary>
		/// MonthStringL
		/// </summary>
		public string MonthStringL
		{
			set{ _monthstringl=value;}
			get{return _monthstringl;}
		}
		/// <summary>
		/// MonthStringLast
		/// </summary>
		public string MonthStringLast
		{
			set{ _monthstringlast=value;}
			get{return _monthstringlast;}
		}
		/// <summary>
		/// MonthStringP
		/// </summary>
		public string MonthStringP
		{
			set{ _monthstringp=value;}
			get{return _monthstringp;}
		}
		/// <summary>
		/// SeasonEndString
		/// </summary>
		public decimal SeasonEndString
		{
			set{ _seasonendstring=value;}
			get{return _seasonendstring;}
		}
		/// <summary>
		/// SeasonSeasonInt
		/// </summary>
		public int SeasonSeasonInt
		{
			set{ _seasonseasonint=value;}
			get{return _seasonseasonint;}
		}
		/// <summary>
		/// SeasonSpanString
		/// </summary>
		public string SeasonSpanString
		{
			set{ _seasonspanstring=value;}
			get{return _seasonspanstring;}
		}
		/// <summary>
		/// SeasonStartString
		/// </summary>
		public string SeasonStartString
		{
			set{ _seasonstartstring=value;}
			get{return _seasonstartstring;}
		}
		/// <summary>
		/// SeasonString
		/// </summary>
		public string SeasonString
		{
			set{ _seasonstring=value;}
			get{return _seasonstring;}
		}
		/// <summary>
		/// SeasonStringL
		/// </summary>
		public string SeasonStringL
		{
			set{ _seasonstringl=value;}
			get{return _seasonstringl;}
		}
		/// <summary>
		/// SeasonStringLast
		/// </summary>
		public string SeasonStringLast
		{
			set{ _seasonstringlast=value;}
			get{return _seasonstringlast;}
		}
		/// <summary>
		/// SeasonStringP
		/// </summary>
		public string SeasonStringP
		{
			set{ _seasonstringp=value;}
			get{return _seasonstringp;}
		}
		/// <summary>
		/// YearSpanString
		/// </summary>
		public string YearSpanString
		{
			set{ _yearspanstring=value;}
			get{return _yearspanstring;}
		}
		/// <summary>
		/// YearString
		/// </summary>
		public string YearString
		{
			set{ _yearstring=value;}
			get{return _yearstring;}
		}
		#endregion Model
	}
}
