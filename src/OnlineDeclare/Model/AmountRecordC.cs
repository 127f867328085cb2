/*
 * Serializable row carrying an integer row serial, an integer line number and a decimal amount;
 * the properties are plain reads and writes of their fields.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// A_N_101010
	/// </summary>
	[Serializable]
	public class AmountRecordC
	{
		public AmountRecordC()
		{}
		#region Model
		private int _bxh;
		private int _lc;
        /// <summary>
        /// Amount reads as 0 until it is assigned.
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
