/*
 * Holds one person row of a foreign employee roster: position, name, nationality, identity
 * document type and number, employment dates and employer name, each stored in one private field
 * with no checks.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model{
	[System.Serializable]
	public class ForeignEmployeeRoster
	{
		#region 变量声明
		private int _bxh;
		private int _lc;
		private string _zwmc301;
		private string _xm302;
		private string _gj303;
		/// <summary>
		/// IdTypeName holds the document type as text and IdNumber is a string, so leading zeros or
		/// letters are kept; neither is validated.
		/// </summary>
		private string _sfzjmc304;
		private string _sfzjhm305;
		/// <summary>
		/// Employment dates are DateTime? so an open-ended or unknown date stays null; nothing
		/// enforces that the end date follows the start date.
		/// </summary>
		private System.DateTime? _rzqsrq306;
		private System.DateTime? _rzjzrq307;
		private string _wrfmc308;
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
		/// PositionTitle
		/// </summary>
		public string PositionTitle
		{
			get{return _zwmc301;}
			set{_zwmc301=value;}
		}

		/// <summary>
		/// PersonName
		/// </summary>
		public string PersonName
		{
			get{return _xm302;}
			set{_xm302=value;}
		}

		/// <summary>
		/// Nationality
		/// </summary>
		public string Nationality
		{
			get{return _gj303;}
			set{_gj303=value;}
		}

		/// <summary>
		/// IdTypeName
		/// </summary>
		public string IdTypeName
		{
			get{return _sfzjmc304;}
			set{_sfzjmc304=value;}
		}

		/// <summary>
		/// IdNumber
		/// </summary>
		public string IdNumber
		{
			get{return _sfzjhm305;}
			set{_sfzjhm305=value;}
		}

		/// <summary>
		/// EmploymentStartDate
		/// </summary>
		public System.DateTime? EmploymentStartDate
		{
			get{return _rzqsrq306;}
			set{_rzqsrq306=value;}
		}

		/// <summary>
		/// EmploymentEndDate
		/// </summary>
		public System.DateTime? EmploymentEndDate
		{
			get{return _rzjzrq307;}
			set{_rzjzrq307=value;}
		}

		/// <summary>
		/// ForeignEmployerName
		/// </summary>
		public string ForeignEmployerName
		{
			get{return _wrfmc308;}
			set{_wrfmc308=value;}
		}
		#endregion
	}
}
