/*
 * Holds one serializable row of nine values, two integers and seven decimal amounts, each behind a
 * property that only reads or writes its field with no checks or derived values.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// With binary serialization the private fields are stored by name, so renaming a field changes
    /// the serialized form even when the property names stay the same.
    /// </summary>
    [Serializable]
    public class OD_SD_A_N_105100
    {
        private int _bxh;
        private int _lc;
        /// <summary>
        /// An explicit 0M equals the default decimal value, so a new instance reads 0 for every
        /// amount until it is set.
        /// </summary>
        private decimal _ybzzje = 0M;
        private decimal _ybssje = 0M;
        private decimal _ybnstzje = 0M;
        private decimal _tszzje = 0M;
        private decimal _tsssje = 0M;
        private decimal _tsnsje = 0M;
        private decimal _nstzje = 0M;
        /// <summary>
        /// The constructor is empty; object state comes only from the property setters.
        /// </summary>
        public OD_SD_A_N_105100()
        { }
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public decimal YBZZJE
        {
            set { _ybzzje = value; }
            get { return _ybzzje; }
        }
        public decimal YBSSJE
        {
            set { _ybssje = value; }
            get { return _ybssje; }
        }
        public decimal YBNSTZJE
        {
            set { _ybnstzje = value; }
            get { return _ybnstzje; }
        }
        public decimal TSZZJE
        {
            set { _tszzje = value; }
            get { return _tszzje; }
        }
        public decimal TSSSJE
        {
            set { _tsssje = value; }
            get { return _tsssje; }
        }
        public decimal TSNSJE
        {
            set { _tsnsje = value; }
            get { return _tsnsje; }
        }
        public decimal NSTZJE
        {
            set { _nstzje = value; }
            get { return _nstzje; }
        }
    }
}
