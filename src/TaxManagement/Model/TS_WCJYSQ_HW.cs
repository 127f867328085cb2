/*
 * Holds one row of seven strings behind property pairs that only read and write their private
 * fields; no validation or conversion happens, and every field is null until set.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Formatter-based serialization records these private fields by name, so renaming one breaks
    /// reading older serialized rows.
    /// </summary>
    [Serializable]
    public class TS_WCJYSQ_HW
    {
        private string _hwmc;

        private string _sl;

        private string _xsdd;

        private string _yxqq;

        private string _yxqz;

        /// <summary>
        /// Every value here, figures included, is kept as text, so "10" and "10.0" remain different
        /// strings, and any arithmetic needs the caller to parse them.
        /// </summary>
        private string _htje;

        private string _lc;

        /// <summary>
        /// The constructor does nothing, so every property reads null until assigned.
        /// </summary>
        public TS_WCJYSQ_HW()
		{
		}

        public string hwmc
        {
            get 
            {
                return _hwmc;
            }
            set
            {
                _hwmc = value;
            }
        }

        public string sl
        {
            get 
            {
                return _sl;
            }
            set
            {
                _sl = value;
            }
        }

        public string xsdd
        {
            get 
            {
                return _xsdd;
            }
            set
            {
                _xsdd = value;
            }
        }

        /// <summary>
        /// yxqq and yxqz are assigned independently; no relation between the two is checked.
        /// </summary>
        public string yxqq
        {
            get 
            {
                return _yxqq;
            }
            set
            {
                _yxqq = value;
            }
        }

        public string yxqz
        {
            get 
            {
                return _yxqz;
            }
            set
            {
                _yxqz = value;
            }
        }

        public string htje
        {
            get 
            {
                return _htje;
            }
            set
            {
                _htje = value;
            }
        }

        public string lc
        {
            get 
            {
                return _lc;
            }
            set
            {
                // Stores the value as given; null is accepted.
                _lc = value;
            }
        }
	}
}
