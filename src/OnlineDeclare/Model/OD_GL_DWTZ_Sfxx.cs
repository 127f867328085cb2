/*
 * Holds five decimal amounts plus the integers BXH and LC in a serializable object; each property
 * passes values straight to its field and none is computed from the others.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{

    [Serializable]
    public class OD_GL_DWTZ_Sfxx
    {
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Each amount starts at 0M, the same as decimal's default, so a property never set reads
        /// as zero and cannot be told apart from an entered zero.
        /// </summary>
        private decimal _ynssde = 0M;
        private decimal _sjnse = 0M;
        private decimal _shlre = 0M;
        private decimal _sjsfbl = 0M;
        private decimal _sdsl = 0M;


        public OD_GL_DWTZ_Sfxx()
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
        public decimal YNSSDE
        {
            set { _ynssde = value; }
            get { return _ynssde; }
        }
        public decimal SJNSE
        {
            set { _sjnse = value; }
            get { return _sjnse; }
        }
        public decimal SHLRE
        {
            set { _shlre = value; }
            get { return _shlre; }
        }
        public decimal SJSFBL
        {
            set { _sjsfbl = value; }
            get { return _sjsfbl; }
        }
        public decimal SDSL
        {
            set { _sdsl = value; }
            get { return _sdsl; }
        }
    }
}
