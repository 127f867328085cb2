/*
 * Holds ten string values for one record as a mutable, serializable object, with each private
 * field declared directly above the property that wraps it. The accessors only store and return
 * the field, so every value starts as null.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// (SW_SX_KQYBYDJ_SLJG.cs)
    /// </summary>	
    [System.Serializable]
    public class SW_SX_KQYBYDJ_SLJG
    {
        public SW_SX_KQYBYDJ_SLJG()
        { }

        #region properties
        private string _uuid;
        public string uuid
        {
            set { _uuid = value; }
            get { return _uuid; }
        }

        /// <summary>
        /// zmyxqxq and zmyxqxz are independent setters; their order and format are not checked
        /// here.
        /// </summary>
        private string _zmyxqxq;

        /// <summary>
        /// Listing get before set inside these accessors has no effect on behaviour.
        /// </summary>
        public string zmyxqxq
        {
            get { return _zmyxqxq; }
            set { _zmyxqxq = value; }
        }

        private string _zmyxqxz;

        public string zmyxqxz
        {
            get { return _zmyxqxz; }
            set { _zmyxqxz = value; }
        }

        /// <summary>
        /// Each dm property has a matching mc property (jydswjgdm/jydswjgmc, slrdm/slrmc,
        /// slswjgdm/slswjgmc). Setting one never updates its partner, so callers must keep each
        /// pair consistent themselves.
        /// </summary>
        private string _jydswjgdm;

        public string jydswjgdm
        {
            get { return _jydswjgdm; }
            set { _jydswjgdm = value; }
        }

        private string _jydswjgmc;

        public string jydswjgmc
        {
            get { return _jydswjgmc; }
            set { _jydswjgmc = value; }
        }

        private string _slrdm;

        public string slrdm
        {
            get { return _slrdm; }
            set { _slrdm = value; }
        }

        private string _slrmc;

        public string slrmc
        {
            get { return _slrmc; }
            set { _slrmc = value; }
        }

        private string _slswjgdm;

        public string slswjgdm
        {
            get { return _slswjgdm; }
            set { _slswjgdm = value; }
        }

        private string _slswjgmc;

        public string slswjgmc
        {
            get { return _slswjgmc; }
            set { _slswjgmc = value; }
        }

        private string _slrq;

        public string slrq
        {
            get { return _slrq; }
            set { _slrq = value; }
        }

        #endregion
    }
}
