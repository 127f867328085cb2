/*
 * Represents one serializable row that holds a year, five LossYear columns, a subtotal and several
 * current-year figures. Every property is a plain wrapper over one private field, and no
 * arithmetic links any of them.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 弥补亏损明细表
    /// </summary>
    [Serializable]
    public class LossCarryforwardSchedule107050
    {

        private int _bxh;
        private int _lc;
        /// <summary>
        /// Year is a string initialised to "0", so a row whose year was never set reports "0"
        /// rather than null; code that checks whether a year was given has to compare against that
        /// value.
        /// </summary>
        private string _nd = "0";
        private decimal _bndmqse = 0m;
        private decimal _bnyx = 0m;
        private decimal _bndmse = 0m;
        /// <summary>
        /// The five fields _yqwu to _yqyi back LossYear5 down to LossYear1 in that order, so the
        /// field declared first maps to the highest-numbered property.
        /// </summary>
        private decimal _yqwu = 0m;
        private decimal _yqsi = 0m;
        private decimal _yqsan = 0m;
        private decimal _yqer = 0m;
        private decimal _yqyi = 0m;
        
        /// <summary>
        /// _yqxj backs LossSubtotal but is never summed from the five LossYear fields: setting
        /// LossYear1 to 10 and LossYear2 to 5 leaves LossSubtotal at 0.
        /// </summary>
        private decimal _yqxj = 0m;

        private decimal _bnsjdm = 0m;
        /// <summary>
        /// _kjz backs AccountingBasis and, like every decimal in this class, starts at 0m.
        /// </summary>
        private decimal _kjz = 0m;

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
        /// 年度
        /// </summary>
        public string Year
        {
            get { return _nd; }
            set { _nd = value; }
        }

        public decimal CurrentYearQualifiedDeduction
        {
            get { return _bndmqse; }
            set { _bndmqse = value; }
        }


        public decimal CurrentYearLoss
        {
            get { return _bnyx; }
            set { _bnyx = value; }
        }


        public decimal BNDMSE
        {
            get { return _bndmse; }
            set { _bndmse = value; }
        }
        public decimal LossYear5
        {
            get { return _yqwu; }
            set { _yqwu = value; }
        }
        public decimal LossYear4
        {
            get { return _yqsi; }
            set { _yqsi = value; }
        }
        public decimal LossYear3
        {
            get { return _yqsan; }
            set { _yqsan = value; }
        }
        public decimal LossYear2
        {
            get { return _yqer; }
            set { _yqer = value; }
        }
        public decimal LossYear1
        {
            get { return _yqyi; }
            set { _yqyi = value; }
        }


        public decimal LossSubtotal
        {
            get { return _yqxj; }
            set { _yqxj = value; }
        }

        /// <summary>
        /// 本年实际弥补的以前年度亏损额
        /// </summary>
        public decimal CurrentYearTaxAdjustment
        {
            get { return _bnsjdm; }
            set { _bnsjdm = value; }
        }

        public decimal AccountingBasis
        {
            get { return _kjz; }
            set { _kjz = value; }
        }

    }
}
