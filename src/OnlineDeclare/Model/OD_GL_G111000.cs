/*
 * Carries one serializable record with no behaviour: BXH and LC are plain integers, and the two
 * decimal amounts are nullable, so an unset amount can be told apart from zero.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// 实体类RelatedPartyLoanReport 。
    /// </summary>
    [Serializable]
    public class OD_GL_G111000
    {
        public OD_GL_G111000()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Both start as null, and each setter stores whatever it is given, negative values
        /// included.
        /// </summary>
        private decimal? _bndxjwzfkxje;
        private decimal? _qzbndxjwglfzfkxje;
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
        public decimal? BNDXJWZFKXJE
        {
            set { _bndxjwzfkxje = value; }
            get { return _bndxjwzfkxje; }
        }
        public decimal? QZBNDXJWGLFZFKXJE
        {
            set { _qzbndxjwglfzfkxje = value; }
            get { return _qzbndxjwglfzfkxje; }
        }
        #endregion Model

    }
}
