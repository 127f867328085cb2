/*
 * Holds one record keyed by the integers BXH and LC, with six strings and a nullable decimal JE.
 * Each property only stores or returns its backing field, so no value is trimmed, checked or
 * computed on the way in or out.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// Serializable lets runtime serializers persist the private fields directly, so renaming or
    /// retyping a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class OD_WH_FB
    {
        private int _bxh;
        private int _lc;
        private string _kpfnsrsbh;
        private string _kpfdwmc;
        private string _fwxmmc;
        private string _pzzlmc;
        private string _pzzldm;
        private string _pzhm;
        /// <summary>
        /// JE is nullable, so a missing amount stays null instead of reading as 0, unlike BXH and
        /// LC.
        /// </summary>
        private decimal? _je;
        public OD_WH_FB()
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

        public string KPFNSRSBH
        {
            set { _kpfnsrsbh = value; }
            get { return _kpfnsrsbh; }
        }

        public string KPFDWMC
        {
            set { _kpfdwmc = value; }
            get { return _kpfdwmc; }
        }

        public string FWXMMC
        {
            set { _fwxmmc = value; }
            get { return _fwxmmc; }
        }

        public string PZZLMC
        {
            set { _pzzlmc = value; }
            get { return _pzzlmc; }
        }

        /// <summary>
        /// Stored apart from PZZLMC, and nothing here keeps the two consistent.
        /// </summary>
        public string PZZLDM
        {
            set { _pzzldm = value; }
            get { return _pzzldm; }
        }

        public string PZHM
        {
            set { _pzhm = value; }
            get { return _pzhm; }
        }

        public decimal? JE
        {
            get { return _je; }
            set { _je = value; }
        }
    }
}
