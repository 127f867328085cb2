/*
 * Holds four values for one record and contains no logic. There are two ints and two nullable
 * decimals, and each is a plain get/set pair over its own backing field.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    using System;

    [Serializable]
    public class IndicatorRecord
    {
        private int _bxh;
        /// <summary>
        /// Both amounts are nullable, so an unset one reads as null rather than 0. Under C# lifted
        /// arithmetic, adding null to 5m with + gives null, not 5m.
        /// </summary>
        private decimal? _bnlj;
        private decimal? _bys;
        private int _lc;

        public int SequenceNo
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

        public decimal? YearToDateTotal
        {
            get
            {
                return this._bnlj;
            }
            set
            {
                this._bnlj = value;
            }
        }

        public decimal? ThisYearAmount
        {
            get
            {
                return this._bys;
            }
            set
            {
                this._bys = value;
            }
        }

        public int ColumnNumber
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
    }
}
