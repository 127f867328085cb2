/*
 * Carries a RowNo and FloorNo pair with two optional decimal amounts as a passive data holder that
 * has no behaviour of its own.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [global::System.Serializable]
    public class CashFlowStatement2
    {
        public CashFlowStatement2()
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
                /// Both amounts are decimal?, so null (never set) stays distinct from an explicit
                /// 0. A fresh instance reads null here, unlike Amount in BankBalanceStatus, which
                /// reads 0.
                /// </summary>
                private decimal? _bqje;
        public decimal? CurrentPeriodAmount
        {
            get
            {
                return this._bqje;
            }
            set
            {
                this._bqje = value;
            }
        }
                private decimal? _snje;
        public decimal? SNJE
        {
            get
            {
                return this._snje;
            }
            set
            {
                this._snje = value;
            }
        }
    }
}
