/*
 * Carries one numeric entry with the same shape as the other amount rows: integers FormSerial and
 * LineNumber plus a decimal Amount. Every setter stores its value unchecked.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 企业基本情况的数据类
    /// </summary>
    [Serializable]
    public class BasicSituationStatement
    {
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The explicit zero matches decimal's default, so an unset Amount reads 0 and cannot be
        /// told apart from an entered zero.
        /// </summary>
        private decimal _je=0;
        public BasicSituationStatement()
        { }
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
