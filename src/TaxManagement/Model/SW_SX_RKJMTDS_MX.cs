/*
 * Holds eight string values for one record as a mutable, serializable object; each one-line
 * property only reads and writes its private field, so values start as null.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_RKJMTDS_MX 退抵税申请明细
    /// </summary>
    [System.Serializable]
    public class SW_SX_RKJMTDS_MX
    {
        /// <summary>
        /// zsxm/zsxm_mc and zspm/zspm_mc are separate pairs of setters; changing one member does
        /// not update its partner.
        /// </summary>
        public string zsxm { get { return _zsxm; } set { _zsxm = value; } }
        public string zsxm_mc { get { return _zsxm_mc; } set { _zsxm_mc = value; } }
        public string zspm { get { return _zspm; } set { _zspm = value; } }
        public string zspm_mc { get { return _zspm_mc; } set { _zspm_mc = value; } }
        public string sksssqq { get { return _sksssqq; } set { _sksssqq = value; } }
        public string sksssqz { get { return _sksssqz; } set { _sksssqz = value; } }
        public string sphm { get { return _sphm; } set { _sphm = value; } }
        /// <summary>
        /// sjje is a string, so no numeric parsing happens here.
        /// </summary>
        public string sjje { get { return _sjje; } set { _sjje = value; } }

        private string _zsxm;
        private string _zsxm_mc;
        private string _zspm;
        private string _zspm_mc;
        private string _sksssqq;
        private string _sksssqz;
        private string _sphm;
        private string _sjje;

        public SW_SX_RKJMTDS_MX()
        { }
    }
}
