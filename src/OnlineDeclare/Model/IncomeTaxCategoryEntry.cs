/*
 * Stores one cell of an income tax category table: a row number, a column number and a nullable
 * amount, with plain unchecked properties.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class IncomeTaxCategoryEntry
    {
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Amount is decimal? here, unlike the annual amount entries whose amount defaults to 0, so
        /// an unset cell reads as null.
        /// </summary>
        private decimal? _je;
        public IncomeTaxCategoryEntry()
        { }
        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int ColumnNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public decimal? Amount
        {
            set { _je = value; }
            get { return _je; }
        }
    }
}
