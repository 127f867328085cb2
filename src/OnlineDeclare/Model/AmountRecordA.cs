/*
 * Serializable row holding an integer row serial, an integer line number and a decimal amount; the
 * properties store values as given, with no checks.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// A_N_103000
	/// </summary>
	[Serializable]
	public class AmountRecordA
	{
		public AmountRecordA()
		{}
		#region Model
		private int _bxh;
		private int _lc;
        /// <summary>
        /// Amount starts at zero, so a record whose amount is never set reads as 0.
        /// </summary>
        private decimal _je = 0;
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
        public decimal Amount
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model

	}
}
