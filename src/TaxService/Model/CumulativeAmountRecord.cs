/*
 * A serializable record, keyed by RegistrationNumber, Category and LineNumber, that carries three
 * decimal amounts. Each property only reads or writes its own private field, with no checks and no
 * derived values.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 累计表
    /// </summary>
    [Serializable]
    public class CumulativeAmountRecord
    {
        /// <summary>
        /// The empty constructor leaves every field at its default: the strings are null, and the
        /// int and the decimals are 0.
        /// </summary>
        public CumulativeAmountRecord()
        { }
        #region Model
        private string _djxh;
        private string _lb;
        private int _lc;
        private decimal _ljje1;
        private decimal _ljje2;
        private decimal _ljje3;
        public string RegistrationNumber
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        /// <summary>
        /// 类别
        /// </summary>
        public string Category
        {
            set { _lb = value; }
            get { return _lb; }
        }
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// The three cumulative amounts are independent, and nothing here sums them or ties one to
        /// another.
        /// </summary>
        public decimal CumulativeAmount1
        {
            set { _ljje1 = value; }
            get { return _ljje1; }
        }
        public decimal CumulativeAmount2
        {
            set { _ljje2 = value; }
            get { return _ljje2; }
        }
        public decimal CumulativeAmount3
        {
            set { _ljje3 = value; }
            get { return _ljje3; }
        }
        #endregion Model

    }
}
