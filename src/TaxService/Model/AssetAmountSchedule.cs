/*
 * Holds one numeric entry as a mutable serializable row: two integer keys, FormSerial and
 * LineNumber, and a decimal Amount that reads 0 until set. Setters store any value without checks.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public partial class AssetAmountSchedule
	{
        private int _bxh;
        private int _lc;
        private decimal _je = 0;
        public AssetAmountSchedule()
		{}
		#region Model

        public int FormSerial
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public decimal Amount
        {
            set { _je = value; }
            get { return _je; }
        }
		#endregion Model

	}
}
