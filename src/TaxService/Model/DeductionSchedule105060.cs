/*
 * A serializable row with two int keys, SerialNumber and LineNumber, and one decimal Amount; each
 * property passes values straight to its field.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class DeductionSchedule105060
    {
        private int _bxh;
        private int _lc;
        public int SerialNumber
        {
            get { return _bxh; }
            set { _bxh = value; }
        }
        public int LineNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        /// <summary>
        /// The explicit 0m matches decimal's default, so an Amount that was never set reads as 0,
        /// the same as a real zero.
        /// </summary>
        private decimal _je = 0m;
        public decimal Amount
        {
            get { return _je; }
            set { _je = value; }
        }
    }
}
