/*
 * Holds a row of summary amounts keyed by BXH and LC, with the backing fields declared ahead of
 * the constructor and every decimal set to 0M up front; the constructor adds nothing. Each
 * property stores and returns its value as given.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class OD_GL_Gljyhzb
    {
        private int _bxh;
        private int _lc;
        private decimal _jyzje = 0M;
        private decimal _gljyje = 0M;
        /// <summary>
        /// GLJYBL, like the JWGLJYBL and JNGLJYBL pairs, is stored as set; no property here derives
        /// it from JYZJE, GLJYJE or any other amount.
        /// </summary>
        private decimal _gljybl = 0M;
        private decimal _jwgljyje = 0M;
        /// <summary>
        /// JWGLJYBL1 and JWGLJYBL2 are separate fields with no check tying one to the other, and
        /// the JN pair below works the same way.
        /// </summary>
        private decimal _jwgljybl1 = 0M;
        private decimal _jwgljybl2 = 0M;
        private decimal _jngljyje = 0M;
        private decimal _jngljybl1 = 0M;
        private decimal _jngljybl2 = 0M;
        public OD_GL_Gljyhzb()
        { }
        #region Model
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
        public decimal JYZJE
        {
            set { _jyzje = value; }
            get { return _jyzje; }
        }
        public decimal GLJYJE
        {
            set { _gljyje = value; }
            get { return _gljyje; }
        }
        public decimal GLJYBL
        {
            set { _gljybl = value; }
            get { return _gljybl; }
        }
        public decimal JWGLJYJE
        {
            set { _jwgljyje = value; }
            get { return _jwgljyje; }
        }
        public decimal JWGLJYBL1
        {
            set { _jwgljybl1 = value; }
            get { return _jwgljybl1; }
        }
        public decimal JWGLJYBL2
        {
            set { _jwgljybl2 = value; }
            get { return _jwgljybl2; }
        }
        public decimal JNGLJYJE
        {
            set { _jngljyje = value; }
            get { return _jngljyje; }
        }
        public decimal JNGLJYBL1
        {
            set { _jngljybl1 = value; }
            get { return _jngljybl1; }
        }
        public decimal JNGLJYBL2
        {
            set { _jngljybl2 = value; }
            get { return _jngljybl2; }
        }
        #endregion Model

    }
}
