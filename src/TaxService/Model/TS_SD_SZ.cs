/*
 * Groups four strings (DJXH, QYSDSYJLB, QYSDSNLB and BZ), four nullable ints and one nullable
 * decimal. Each sits behind a property that only reads or writes its field. No member is checked
 * against another, so any consistency between the text members and the numeric ones is left to the
 * code that fills the object. A new instance reads null for all nine.
 */
namespace Pelbevio.eTax.TaxService.Model
{
    using System;

    [Serializable]
    public class TS_SD_SZ
    {
        /// <summary>
        /// DJXH is held as a string, so leading zeros survive. Two values match only when their
        /// characters match exactly: "001" and "1" are different.
        /// </summary>
        private string _djxh;
        private string _qysdsyjlb;
        /// <summary>
        /// These int? members start null. For an unset one, QYSDSYJ_A_YJFS == 1 is false and
        /// QYSDSYJ_A_YJFS != 1 is true, and reading .Value throws InvalidOperationException.
        /// </summary>
        private int? _qysdsyj_a_yjfs;
        private int? _qysdsyj_b_yjfs;
        private string _qysdsnlb;
        private int? _qysdsn_a_kjlx;
        private int? _qysdsn_b_yjfs;
        /// <summary>
        /// Null here is kept apart from 0m. Any product with it, such as QYSDSN_B_SL * 100m, is
        /// null while it is unset, and a set value keeps its scale (0.25m stays 0.25m).
        /// </summary>
        private decimal? _qysdsn_b_sl;
        /// <summary>
        /// BZ is free text with no length limit or trimming; whitespace and empty strings are
        /// stored as given.
        /// </summary>
        private string _bz;

        public string DJXH
        {
            set
            {
                this._djxh = value;
            }
            get
            {
                return this._djxh;
            }
        }

        public string QYSDSYJLB
        {
            set
            {
                this._qysdsyjlb = value;
            }
            get
            {
                return this._qysdsyjlb;
            }
        }

        public int? QYSDSYJ_A_YJFS
        {
            set
            {
                this._qysdsyj_a_yjfs = value;
            }
            get
            {
                return this._qysdsyj_a_yjfs;
            }
        }

        public int? QYSDSYJ_B_YJFS
        {
            set
            {
                this._qysdsyj_b_yjfs = value;
            }
            get
            {
                return this._qysdsyj_b_yjfs;
            }
        }

        public string QYSDSNLB
        {
            set
            {
                this._qysdsnlb = value;
            }
            get
            {
                return this._qysdsnlb;
            }
        }

        public int? QYSDSN_A_KJLX
        {
            set
            {
                this._qysdsn_a_kjlx = value;
            }
            get
            {
                return this._qysdsn_a_kjlx;
            }
        }

        public int? QYSDSN_B_YJFS
        {
            set
            {
                this._qysdsn_b_yjfs = value;
            }
            get
            {
                return this._qysdsn_b_yjfs;
            }
        }

        public decimal? QYSDSN_B_SL
        {
            set
            {
                this._qysdsn_b_sl = value;
            }
            get
            {
                return this._qysdsn_b_sl;
            }
        }

        public string BZ
        {
            set
            {
                this._bz = value;
            }
            get
            {
                return this._bz;
            }
        }
    }
}
