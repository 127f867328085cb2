/*
 * Carries one row of a statement with nine numbered amount columns on each of two sides.
 * BeginningAmount1 to 9 read and write _bn1 to _bn9, and EndingAmount1 to 9 read and write _sn1 to
 * _sn9. Both sets are nullable decimals that start null, while RowNumber and LineNumber start at
 * 0. Properties pass values through untouched, so the class neither derives one side from the
 * other nor checks anything.
 */
using System;


namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// For formatters that honor [Serializable], such as BinaryFormatter, the private field names
	/// form the stored shape. Renaming a _bn or _sn field breaks reading data written earlier.
	/// </summary>
	[Serializable]
	public class OwnersEquityChangeStatement
	{
		public OwnersEquityChangeStatement() {}
		#region Private Members
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Suffixes run 1 to 9 on both sides, so column N on one side lines up with column N on the
		/// other by index alone. Adding a tenth column means adding _bn10, _sn10 and both
		/// properties.
		/// </summary>
		private decimal? _bn1;
		private decimal? _bn2;
		private decimal? _bn3;
		private decimal? _bn4;
		private decimal? _bn5;
		private decimal? _bn6;
		private decimal? _bn7;
		private decimal? _bn8;
		private decimal? _bn9;
		private decimal? _sn1;
		private decimal? _sn2;
		private decimal? _sn3;
		private decimal? _sn4;
		private decimal? _sn5;
		private decimal? _sn6;
		private decimal? _sn7;
		private decimal? _sn8;
		private decimal? _sn9;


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
		public decimal? BeginningAmount1
		{
		  get{return _bn1;}	set{_bn1 = value;}
        }
		public decimal? BeginningAmount2
		{
		  get{return _bn2;}	set{_bn2 = value;}
        }
		public decimal? BeginningAmount3
		{
		  get{return _bn3;}	set{_bn3 = value;}
        }
		public decimal? BeginningAmount4
		{
		  get{return _bn4;}	set{_bn4 = value;}
        }
		public decimal? BeginningAmount5
		{
		  get{return _bn5;}	set{_bn5 = value;}
        }
		public decimal? BeginningAmount6
		{
		  get{return _bn6;}	set{_bn6 = value;}
        }
		public decimal? BeginningAmount7
		{
		  get{return _bn7;}	set{_bn7 = value;}
        }
		public decimal? BeginningAmount8
		{
		  get{return _bn8;}	set{_bn8 = value;}
        }
		public decimal? BeginningAmount9
		{
		  get{return _bn9;}	set{_bn9 = value;}
        }
		public decimal? EndingAmount1
		{
		  get{return _sn1;}	set{_sn1 = value;}
        }
		public decimal? EndingAmount2
		{
		  get{return _sn2;}	set{_sn2 = value;}
        }
		public decimal? EndingAmount3
		{
		  get{return _sn3;}	set{_sn3 = value;}
        }
		public decimal? EndingAmount4
		{
		  get{return _sn4;}	set{_sn4 = value;}
        }
		public decimal? EndingAmount5
		{
		  get{return _sn5;}	set{_sn5 = value;}
        }
		public decimal? EndingAmount6
		{
		  get{return _sn6;}	set{_sn6 = value;}
        }
		public decimal? EndingAmount7
		{
		  get{return _sn7;}	set{_sn7 = value;}
        }
		public decimal? EndingAmount8
		{
		  get{return _sn8;}	set{_sn8 = value;}
        }
		public decimal? EndingAmount9
		{
		  get{return _sn9;}	set{_sn9 = value;}
        }


		#endregion Public Properties
	}
}
