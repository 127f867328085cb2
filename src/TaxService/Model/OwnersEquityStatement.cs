/*
 * Serializable row of nine beginning and nine ending nullable amounts, located by row and column
 * numbers. Each BeginningAmountN and EndingAmountN has its own field, and no property computes one
 * from another. Any relation between beginning and ending figures therefore has to be kept by the
 * code that fills them.
 */
namespace Pelbevio.eTax.TaxService.Model
{
using System;
	[Serializable]
	public class OwnersEquityStatement
	{		
		public OwnersEquityStatement()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		/// <summary>
		/// All eighteen amounts start as null. Enumerable.Sum over nullable decimals skips nulls,
		/// so with BeginningAmount1 = 5 and the rest unset, Sum over the nine gives 5, while adding
		/// them with + gives null.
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
		/// <summary>
		/// The _sn fields match the _bn fields one to one by suffix, 1 through 9.
		/// </summary>
		private decimal? _sn1;
		private decimal? _sn2;
		private decimal? _sn3;
		private decimal? _sn4;
		private decimal? _sn5;
		private decimal? _sn6;
		private decimal? _sn7;
		private decimal? _sn8;
		private decimal? _sn9;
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
		public decimal? BeginningAmount1
		{
			set{ _bn1=value;}
			get{return _bn1;}
		}
		public decimal? BeginningAmount2
		{
			set{ _bn2=value;}
			get{return _bn2;}
		}
		public decimal? BeginningAmount3
		{
			set{ _bn3=value;}
			get{return _bn3;}
		}
		public decimal? BeginningAmount4
		{
			set{ _bn4=value;}
			get{return _bn4;}
		}
		public decimal? BeginningAmount5
		{
			set{ _bn5=value;}
			get{return _bn5;}
		}
		public decimal? BeginningAmount6
		{
			set{ _bn6=value;}
			get{return _bn6;}
		}
		public decimal? BeginningAmount7
		{
			set{ _bn7=value;}
			get{return _bn7;}
		}
		public decimal? BeginningAmount8
		{
			set{ _bn8=value;}
			get{return _bn8;}
		}
		public decimal? BeginningAmount9
		{
			set{ _bn9=value;}
			get{return _bn9;}
		}
		public decimal? EndingAmount1
		{
			set{ _sn1=value;}
			get{return _sn1;}
		}
		public decimal? EndingAmount2
		{
			set{ _sn2=value;}
			get{return _sn2;}
		}
		public decimal? EndingAmount3
		{
			set{ _sn3=value;}
			get{return _sn3;}
		}
		public decimal? EndingAmount4
		{
			set{ _sn4=value;}
			get{return _sn4;}
		}
		public decimal? EndingAmount5
		{
			set{ _sn5=value;}
			get{return _sn5;}
		}
		public decimal? EndingAmount6
		{
			set{ _sn6=value;}
			get{return _sn6;}
		}
		public decimal? EndingAmount7
		{
			set{ _sn7=value;}
			get{return _sn7;}
		}
		public decimal? EndingAmount8
		{
			set{ _sn8=value;}
			get{return _sn8;}
		}
		public decimal? EndingAmount9
		{
			set{ _sn9=value;}
			get{return _sn9;}
		}
		#endregion Model
	}
}
