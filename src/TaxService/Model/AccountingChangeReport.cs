/*
 * Holds one row of a report as a mutable, serializable record: two int positions, seven
 * descriptive strings, five spare text slots and five nullable decimal figures. Every property
 * reads or writes its own field directly, with no validation or cross-field checks, so values come
 * back exactly as stored.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// For formatters that honor [Serializable], such as BinaryFormatter, the stored shape is made
	/// of the private field names, not the property names. Renaming or removing a field therefore
	/// breaks reading data written before the change.
	/// </summary>
	[Serializable]
	public class AccountingChangeReport
	{
		public AccountingChangeReport() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		private string _bsnd;
		private string _sjqkjyj_mc;
		/// <summary>
		/// EventName and EventCode live in separate fields, so setting one never updates the other.
		/// </summary>
		private string _sjqkjyj_dm;
		private string _kjssws;
		private string _bgbh;
		private string _zckjsqz;
		private string _bz;
		private string _v1;
		private string _v2;
		private string _v3;
		private string _v4;
		private string _v5;
		/// <summary>
		/// Figures are nullable and start null, so an unset figure is not 0.
		/// </summary>
		private decimal? _f1;
		private decimal? _f2;
		private decimal? _f3;
		private decimal? _f4;
		private decimal? _f5;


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
		public string ReportYear
		{
		  get{return _bsnd;}	set{_bsnd = value;}
        }
		public string EventName
		{
		  get{return _sjqkjyj_mc;}	set{_sjqkjyj_mc = value;}
        }
		public string EventCode
		{
		  get{return _sjqkjyj_dm;}	set{_sjqkjyj_dm = value;}
        }
		public string AccountingPeriod
		{
		  get{return _kjssws;}	set{_kjssws = value;}
        }
		public string ChangeNumber
		{
		  get{return _bgbh;}	set{_bgbh = value;}
        }
		public string AssetCategory
		{
		  get{return _zckjsqz;}	set{_zckjsqz = value;}
        }
		public string Remarks
		{
		  get{return _bz;}	set{_bz = value;}
        }
		public string Text1
		{
		  get{return _v1;}	set{_v1 = value;}
        }
		public string Text2
		{
		  get{return _v2;}	set{_v2 = value;}
        }
		public string Text3
		{
		  get{return _v3;}	set{_v3 = value;}
        }
		public string Text4
		{
		  get{return _v4;}	set{_v4 = value;}
        }
		public string Text5
		{
		  get{return _v5;}	set{_v5 = value;}
        }
		public decimal? Figure1
		{
		  get{return _f1;}	set{_f1 = value;}
        }
		public decimal? Figure2
		{
		  get{return _f2;}	set{_f2 = value;}
        }
		public decimal? Figure3
		{
		  get{return _f3;}	set{_f3 = value;}
        }
		public decimal? Figure4
		{
		  get{return _f4;}	set{_f4 = value;}
        }
		public decimal? Figure5
		{
		  get{return _f5;}	set{_f5 = value;}
        }


		#endregion Public Properties
	}
}
