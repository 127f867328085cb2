/*
 * Holds a RowNo/FloorNo pair with two optional decimal balances as a plain data holder that
 * computes nothing from them.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [global::System.Serializable]
    public class PayableTaxDetail
    {
        public PayableTaxDetail()
        {

        }
                private int _bxh;
        public int RowNo
        {
            get
            {
                return this._bxh;
            }
            set
            {
                this._bxh = value;
            }
        }
                private int _lc;
        public int FloorNo
        {
            get
            {
                return this._lc;
            }
            set
            {
                this._lc = value;
            }
        }
                /// <summary>
                /// Both balances are decimal?, so an unset balance is null rather than 0, and code
                /// that sums them must decide how null counts. For example, 100 plus null with the
                /// lifted + operator gives null, not 100.
                /// </summary>
                private decimal? _qmzmye;
        public decimal? PeriodEndBalance
        {
            get
            {
                return this._qmzmye;
            }
            set
            {
                this._qmzmye = value;
            }
        }
                private decimal? _nczmye;
        public decimal? PeriodStartBalance
        {
            get
            {
                return this._nczmye;
            }
            set
            {
                this._nczmye = value;
            }
        }
    }
}
