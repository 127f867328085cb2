/*
 * Carries one row as nullable decimal amounts, two int keys, a TBR string, a nullable TBRQ date
 * and six spare strings, and only stores and returns each value. Two public properties,
 * UnconfirmedIncome and FQQRDSR, read and write the same backing field _fqqrdsr, so a value set
 * through one is seen through the other. The constructor sets nothing, so every nullable field
 * starts null and BXH and LC start at 0.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// One row of the enterprise category report, covering equity and non-equity values,
    /// provision-related asset values and unconfirmed items; every amount is nullable, so a blank
    /// cell is never read as zero.
    /// </summary>
    [Serializable]
    public class OD_SD_A_N_QYFLBGB4
    {
        /// <summary>
        /// BXH and LC are plain ints with no range check, and they default to 0 rather than null.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// All amounts use decimal?, so any sum needs a choice about blanks: with C# lifted
        /// operators, 100m + null gives null, not 100.
        /// </summary>
        private decimal? _fljydzfze;
        private decimal? _gqzfezjyzfzedbl;
        private decimal? _gqzfegyjz;
        private decimal? _gyzfeyjsjc;
        private decimal? _fgqzfegyjz;
        private decimal? _fgqzfeyjsjc;
        private decimal? _fgqzfdydzczrsdhss;
        private decimal? _bflqyflzcgyjz;
        private decimal? _bflqyqbzcgyjz;
        private decimal? _bflqywcgfdmbqxdkse;
        private decimal? _flqykmbdbflqyswmbdkse;
        private decimal? _wqrdzcss;
        /// <summary>
        /// Backing field shared by UnconfirmedIncome and FQQRDSR, and the only field here with two
        /// properties over it.
        /// </summary>
        private decimal? _fqqrdsr;
        private decimal? _column1;
        private decimal? _column2;
        private string _tbr;
        private DateTime? _tbrq;
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        private string _by6;
        public OD_SD_A_N_QYFLBGB4()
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

        public decimal? FLJYDZFZE
        {
            get { return _fljydzfze; }
            set { _fljydzfze = value; }
        }

        /// <summary>
        /// A ratio is kept in the same decimal form as the amounts, and nothing here limits its
        /// range.
        /// </summary>
        public decimal? GQZFEZJYZFZEDBL
        {
            get { return _gqzfezjyzfzedbl; }
            set { _gqzfezjyzfzedbl = value; }
        }

        public decimal? GQZFEGYJZ
        {
            get { return _gqzfegyjz; }
            set { _gqzfegyjz = value; }
        }

        public decimal? GYZFEYJSJC
        {
            get { return _gyzfeyjsjc; }
            set { _gyzfeyjsjc = value; }
        }

        public decimal? FGQZFEGYJZ
        {
            get { return _fgqzfegyjz; }
            set { _fgqzfegyjz = value; }
        }

        public decimal? FGQZFEYJSJC
        {
            get { return _fgqzfeyjsjc; }
            set { _fgqzfeyjsjc = value; }
        }

        public decimal? FGQZFDYDZCZRSDHSS
        {
            get { return _fgqzfdydzczrsdhss; }
            set { _fgqzfdydzczrsdhss = value; }
        }

        public decimal? BFLQYFLZCGYJZ
        {
            get { return _bflqyflzcgyjz; }
            set { _bflqyflzcgyjz = value; }
        }

        public decimal? BFLQYQBZCGYJZ
        {
            get { return _bflqyqbzcgyjz; }
            set { _bflqyqbzcgyjz = value; }
        }

        public decimal? BFLQYWCGFDMBQXDKSE
        {
            get { return _bflqywcgfdmbqxdkse; }
            set { _bflqywcgfdmbqxdkse = value; }
        }

        public decimal? FLQYKMBDBFLQYSWMBDKSE
        {
            get { return _flqykmbdbflqyswmbdkse; }
            set { _flqykmbdbflqyswmbdkse = value; }
        }

        public decimal? WQRDZCSS
        {
            get { return _wqrdzcss; }
            set { _wqrdzcss = value; }
        }

        /// <summary>
        /// Reads and writes _fqqrdsr directly, so setting this to 5 and then reading FQQRDSR
        /// returns 5. Any code that copies public properties one by one writes this field twice,
        /// and the last write wins.
        /// </summary>
        public decimal? UnconfirmedIncome
        {
            // Nullable like the others; any total built from these cells has to decide how to
            // treat null.
            get { return _fqqrdsr; }
            set { _fqqrdsr = value; }
        }

        /// <summary>
        /// COLUMN1 and COLUMN2 are left unnamed and unchecked.
        /// </summary>
        public decimal? COLUMN1
        {
            get { return _column1; }
            set { _column1 = value; }
        }

        public decimal? COLUMN2
        {
            get { return _column2; }
            set { _column2 = value; }
        }

        public string TBR
        {
            get { return _tbr; }
            set { _tbr = value; }
        }

        /// <summary>
        /// Nullable, so a missing TBRQ stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? TBRQ
        {
            get { return _tbrq; }
            set { _tbrq = value; }
        }

        /// <summary>
        /// The six spare fields start out null.
        /// </summary>
        public string BY1
        {
            get { return _by1; }
            set { _by1 = value; }
        }
        public string BY2
        {
            get { return _by2; }
            set { _by2 = value; }
        }
        public string BY3
        {
            get { return _by3; }
            set { _by3 = value; }
        }
        public string BY4
        {
            get { return _by4; }
            set { _by4 = value; }
        }
        public string BY5
        {
            get { return _by5; }
            set { _by5 = value; }
        }

        public string BY6
        {
            get { return _by6; }
            set { _by6 = value; }
        }
    		/// <summary>
		/// FQQRDSR
		/// </summary>
		public decimal? FQQRDSR
		{
			// Second accessor over _fqqrdsr. Declaring the setter before the getter changes
			// nothing, and a write here replaces what UnconfirmedIncome returns.
			set{ _fqqrdsr=value;}
			get{return _fqqrdsr;}
		}
	}
}
