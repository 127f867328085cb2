/*
 * Holds one row of report data as a mutable, serializable container: two integer coordinates, a
 * year string, 25 free-text slots and five optional amounts. Each property reads and writes only
 * its own private field, with no validation, conversion or rule linking one field to another, so a
 * caller gets back exactly what it set. TextValueN and AmountValueN are not tied together in any
 * way, so what each slot means is decided by the code that fills it.
 */
namespace Pelbevio.eTax.TaxService.Model
{
using System;
	/// <summary>
	/// [Serializable] turns on runtime binary serialization, which records private field names such
	/// as _v1 and _f1, so renaming a backing field changes the serialized shape even if the
	/// property name stays the same.
	/// </summary>
	[Serializable]
	public class AccountingLedgerRecord
	{		
		public AccountingLedgerRecord()
		{}
		#region Model
		/// <summary>
		/// _bxh and _lc are plain ints, so an unset record reads RowNumber 0 and ColumnNumber 0,
		/// which looks the same as a real zero coordinate.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// The year is kept as a string, and no format or range is checked, so an empty or
		/// malformed year is stored as given.
		/// </summary>
		private string _bsnd;
		private string _v1;
		private string _v2;
		private string _v3;
		private string _v4;
		private string _v5;
		private string _v6;
		private string _v7;
		private string _v8;
		private string _v9;
		private string _v10;
		private string _v11;
		private string _v12;
		private string _v13;
		private string _v14;
		private string _v15;
		private string _v16;
		private string _v17;
		private string _v18;
		private string _v19;
		private string _v20;
		private string _v21;
		private string _v22;
		private string _v23;
		private string _v24;
		private string _v25;
		/// <summary>
		/// The amounts are nullable, so a new record yields null, not 0, and lifted arithmetic
		/// carries the null along: 100m + AmountValue1 with AmountValue1 unset gives null.
		/// </summary>
		private decimal? _f1;
		private decimal? _f2;
		private decimal? _f3;
		private decimal? _f4;
		private decimal? _f5;
		public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int ColumnNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string TaxYear
		{
			set{ _bsnd=value;}
			get{return _bsnd;}
		}
		public string TextValue1
		{
			set{ _v1=value;}
			get{return _v1;}
		}
		public string TextValue2
		{
			set{ _v2=value;}
			get{return _v2;}
		}
		public string TextValue3
		{
			set{ _v3=value;}
			get{return _v3;}
		}
		public string TextValue4
		{
			set{ _v4=value;}
			get{return _v4;}
		}
		public string TextValue5
		{
			set{ _v5=value;}
			get{return _v5;}
		}
		public string TextValue6
		{
			set{ _v6=value;}
			get{return _v6;}
		}
		public string TextValue7
		{
			set{ _v7=value;}
			get{return _v7;}
		}
		public string TextValue8
		{
			set{ _v8=value;}
			get{return _v8;}
		}
		public string TextValue9
		{
			set{ _v9=value;}
			get{return _v9;}
		}
		public string TextValue10
		{
			set{ _v10=value;}
			get{return _v10;}
		}
		public string TextValue11
		{
			set{ _v11=value;}
			get{return _v11;}
		}
		public string TextValue12
		{
			set{ _v12=value;}
			get{return _v12;}
		}
		public string TextValue13
		{
			set{ _v13=value;}
			get{return _v13;}
		}
		public string TextValue14
		{
			set{ _v14=value;}
			get{return _v14;}
		}
		public string TextValue15
		{
			set{ _v15=value;}
			get{return _v15;}
		}
		public string TextValue16
		{
			set{ _v16=value;}
			get{return _v16;}
		}
		public string TextValue17
		{
			set{ _v17=value;}
			get{return _v17;}
		}
		public string TextValue18
		{
			set{ _v18=value;}
			get{return _v18;}
		}
		public string TextValue19
		{
			set{ _v19=value;}
			get{return _v19;}
		}
		public string TextValue20
		{
			set{ _v20=value;}
			get{return _v20;}
		}
		public string TextValue21
		{
			set{ _v21=value;}
			get{return _v21;}
		}
		public string TextValue22
		{
			set{ _v22=value;}
			get{return _v22;}
		}
		public string TextValue23
		{
			set{ _v23=value;}
			get{return _v23;}
		}
		public string TextValue24
		{
			set{ _v24=value;}
			get{return _v24;}
		}
		public string TextValue25
		{
			set{ _v25=value;}
			get{return _v25;}
		}
		public decimal? AmountValue1
		{
			set{ _f1=value;}
			get{return _f1;}
		}
		public decimal? AmountValue2
		{
			set{ _f2=value;}
			get{return _f2;}
		}
		public decimal? AmountValue3
		{
			set{ _f3=value;}
			get{return _f3;}
		}
		public decimal? AmountValue4
		{
			set{ _f4=value;}
			get{return _f4;}
		}
		public decimal? AmountValue5
		{
			set{ _f5=value;}
			get{return _f5;}
		}
		#endregion Model
	}
}
