/*
 * Carries two int keys, two nullable decimal amounts and a nullable int Type through get/set
 * properties over private fields, with no checks.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class OD_ZZ_SYB
    {
        private int _bxh;
        private int _lc;
        private decimal? _bys;
        private decimal? _bnlj;
        private int? _type;
        public OD_ZZ_SYB()
        { }

        public int BXH
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int LC
        {
            get { return _lc; }
            set { _lc = value; }
        }

        /// <summary>
        /// BYS, BNLJ and Type are nullable, so null stays distinct from 0. Readers must test
        /// HasValue before using Value.
        /// </summary>
        public decimal? BYS
        {
            get { return _bys; }
            set { _bys = value; }
        }

        public decimal? BNLJ
        {
            get { return _bnlj; }
            set { _bnlj = value; }
        }

        public int? Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
