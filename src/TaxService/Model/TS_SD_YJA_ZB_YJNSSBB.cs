/*
 * Holds one row addressed by two ints, BXH and LC, with text HC and XM, seven nullable int
 * members, thirteen nullable decimal members and six text properties BY1 to BY6. Every decimal?
 * field starts at 0 through its initializer, while every int? field and string starts null. A
 * freshly built row therefore reports 0m for each amount but null for each flag-like int. All
 * properties are direct field pass-throughs with no validation or derived values, so one amount
 * never updates another.
 */
using System;
using System.Runtime.CompilerServices;
#pragma warning disable 1591
namespace Pelbevio.eTax.TaxService.Model
{

    /// <summary>
    /// CS1591, the warning for a public member without an XML comment, is disabled above for the
    /// rest of the file. The undocumented public properties below therefore build without it.
    /// </summary>
    [Serializable]
    public class TS_SD_YJA_ZB_YJNSSBB
    {
        private int _bxh;
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        private string _by6;
        /// <summary>
        /// The = 0 initializer converts to 0m and runs only when a constructor runs. An object
        /// created without one, for example through FormatterServices.GetUninitializedObject,
        /// starts with null here instead. Setting a property to null later still stores null,
        /// because the initializer is not a floor.
        /// </summary>
        private decimal? _bnljje = 0;
        private decimal? _bqje = 0;
        private int _lc;
        /// <summary>
        /// The int? members have no initializer and start null. YJFS == 1 is false both for null
        /// and for 2, so test HasValue first when those two cases need different handling.
        /// </summary>
        private int? _yjfs;
        private int? _qylx;
        private string _hc;
        private string _xm;
        private decimal? _qmcyes = 0;
        private decimal? _zjgftbl = 0;
        private decimal? _czjzfpbl = 0;
        private decimal? _qbfzjgftbl = 0;
        private decimal? _zjgjyztscjyznbmftbl = 0;
        private decimal? _fzjgbqfpbl = 0;
        private decimal? _fzjgbqybtse = 0;
        /// <summary>
        /// XXWLQY, KJXZXQY, GXJSQY and JSRGDYNSSX, like GJXZHJZHY, have no range check. Any int,
        /// including a negative one, is stored as given.
        /// </summary>
        private int? _xxwlqy;
        private int? _kjxzxqy;
        private int? _gxjsqy;
        private int? _jsrgdynssx;
        private int? _gjxzhjzhy;
        /// <summary>
        /// These four are decimal?, not an integer type, so fractional values such as 12.5m are
        /// accepted and kept. Any whole-number or rounding rule is left to callers.
        /// </summary>
        private decimal? _jccyrs = 0;
        private decimal? _jmcyrs = 0;
        private decimal? _jczcze = 0;
        private decimal? _jmzcze = 0;

        public int? Gjxzhjzhy
        {
            set
            {
                _gjxzhjzhy = value;
            }
            get
            {
                return _gjxzhjzhy;
            }
        }

        public decimal? Jccyrs
        {
            set
            {
                _jccyrs = value;
            }
            get
            {
                return _jccyrs;
            }
        }

        public decimal? Jmcyrs
        {
            set
            {
                _jmcyrs = value;
            }
            get
            {
                return _jmcyrs;
            }
        }

        public decimal? Jczcze
        {
            set
            {
                _jczcze = value;
            }
            get
            {
                return _jczcze;
            }
        }

        public decimal? Jmzcze
        {
            set
            {
                _jmzcze = value;
            }
            get
            {
                return _jmzcze;
            }
        }

        /// <summary>
        /// BXH and LC are plain int, so a new row reads 0 for both regardless of the decimal
        /// initializers.
        /// </summary>
        public int BXH
        {
            set
            {
                _bxh = value;
            }
            get
            {
                return _bxh;
            }
        }

        public int LC
        {
            set
            {
                _lc = value;
            }
            get
            {
                return _lc;
            }
        }

        public int? YJFS
        {
            set
            {
                _yjfs = value;
            }
            get
            {
                return _yjfs;
            }
        }

        public int? QYLX
        {
            set
            {
                _qylx = value;
            }
            get
            {
                return _qylx;
            }
        }

        public string HC
        {
            set
            {
                _hc = value;
            }
            get
            {
                return _hc;
            }
        }

        public string XM
        {
            set
            {
                _xm = value;
            }
            get
            {
                return _xm;
            }
        }

        /// <summary>
        /// A new row gives BNLJJE 0m and BQJE 0m, so BNLJJE + BQJE is 0m. If either is then set to
        /// null, the same sum becomes null under lifted arithmetic.
        /// </summary>
        public decimal? BNLJJE
        {
            set
            {
                _bnljje = value;
            }
            get
            {
                return _bnljje;
            }
        }

        public decimal? BQJE
        {
            set
            {
                _bqje = value;
            }
            get
            {
                return _bqje;
            }
        }


        public int? XXWLQY
        {
            set
            {
                _xxwlqy = value;
            }
            get
            {
                return _xxwlqy;
            }
        }
        public int? KJXZXQY
        {
            set
            {
                _kjxzxqy = value;
            }
            get
            {
                return _kjxzxqy;
            }
        }
        public int? GXJSQY
        {
            set
            {
                _gxjsqy = value;
            }
            get
            {
                return _gxjsqy;
            }
        }
        public int? JSRGDYNSSX
        {
            set
            {
                _jsrgdynssx = value;
            }
            get
            {
                return _jsrgdynssx;
            }
        }
        public decimal? QMCYES
        {
            set { _qmcyes = value; }
            get { return _qmcyes; }
        }

        /// <summary>
        /// ZJGFTBL, CZJZFPBL, QBFZJGFTBL, ZJGJYZTSCJYZNBMFTBL and FZJGBQFPBL are stored unscaled
        /// and unchecked. Nothing keeps them within a range or ties them to one another; assigning
        /// 1.5m or -2m is accepted.
        /// </summary>
        public decimal? ZJGFTBL
        {
            set
            {
                _zjgftbl = value;
            }
            get
            {
                return _zjgftbl;
            }
        }

        public decimal? CZJZFPBL
        {
            set
            {
                _czjzfpbl = value;
            }
            get
            {
                return _czjzfpbl;
            }
        }


        public decimal? QBFZJGFTBL
        {
            set
            {
                _qbfzjgftbl = value;
            }
            get
            {
                return _qbfzjgftbl;
            }
        }

        public decimal? ZJGJYZTSCJYZNBMFTBL
        {
            set
            {
                _zjgjyztscjyznbmftbl = value;
            }
            get
            {
                return _zjgjyztscjyznbmftbl;
            }
        }
        public decimal? FZJGBQFPBL
        {
            set
            {
                _fzjgbqfpbl = value;
            }
            get
            {
                return _fzjgbqfpbl;
            }
        }
        public decimal? FZJGBQYBTSE
        {
            set
            {
                _fzjgbqybtse = value;
            }
            get
            {
                return _fzjgbqybtse;
            }
        }
        /// <summary>
        /// BY1 to BY6 are unrelated free strings with no initializer, so unlike the amounts they
        /// start null.
        /// </summary>
        public string BY1
        {
            set
            {
                _by1 = value;
            }
            get
            {
                return _by1;
            }
        }

        public string BY2
        {
            set
            {
                _by2 = value;
            }
            get
            {
                return _by2;
            }
        }

        public string BY3
        {
            set
            {
                _by3 = value;
            }
            get
            {
                return _by3;
            }
        }


        public string BY4
        {
            set
            {
                _by4 = value;
            }
            get
            {
                return _by4;
            }
        }

        public string BY5
        {
            set
            {
                _by5 = value;
            }
            get
            {
                return _by5;
            }
        }

        public string BY6
        {
            set
            {
                _by6 = value;
            }
            get
            {
                return _by6;
            }
        }
    }
}
