/*
 * Holds one row of a relief detail table: int keys, a tax period string, two report-time fields, a
 * category, a row label, an item name, a nullable amount and three Reserved strings. Every
 * property is a plain pass-through with no checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// TaxReliefInvoiceDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TaxReliefInvoiceDetail
	{
		public TaxReliefInvoiceDetail()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _sksssq;
		/// <summary>
		/// ReportDate (DateTime?) and ReportTimeText (string) have separate backing fields. Setting
		/// one leaves the other unchanged, so a caller that needs both must set both.
		/// </summary>
		private DateTime? _tbsj1;
		private string _tbsj2;
		private string _lb;
		private string _hc;
		private string _xm;
		/// <summary>
		/// Amount is nullable and starts as null until assigned.
		/// </summary>
		private decimal? _je;
		private string _by1;
		private string _by2;
		private string _by3;
		public int RowSerial
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string TaxPeriodRange
		{
			set{ _sksssq=value;}
			get{return _sksssq;}
		}
		public DateTime? ReportDate
		{
			set{ _tbsj1=value;}
			get{return _tbsj1;}
		}
		public string ReportTimeText
		{
			set{ _tbsj2=value;}
			get{return _tbsj2;}
		}
		public string InvoiceCategory
		{
			set{ _lb=value;}
			get{return _lb;}
		}
		public string RowLabel
		{
			set{ _hc=value;}
			get{return _hc;}
		}
		public string ItemName
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		public decimal? Amount
		{
			set{ _je=value;}
			get{return _je;}
		}
		public string Reserved1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string Reserved2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string Reserved3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		#endregion Model

	}
}
