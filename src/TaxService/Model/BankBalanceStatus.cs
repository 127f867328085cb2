/*
 * Holds an integer RowNo, an integer FloorNo and a decimal Amount as a plain mutable object with
 * no logic, so any checking of the values falls to whoever fills or reads it.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [global::System.Serializable]
    public class BankBalanceStatus
    {
        public BankBalanceStatus()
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
                /// Amount is a non-nullable decimal that starts at 0, so a row that was never
                /// filled in reads as 0 rather than as missing.
                /// </summary>
                private decimal _je=0;
        public decimal Amount
        {
            get
            {
                return this._je;
            }
            set
            {
                this._je = value;
            }
        }
    }
}
