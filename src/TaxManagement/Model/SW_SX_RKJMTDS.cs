/*
 * Holds nine string values for one record as a mutable, serializable object, with one-line
 * accessors that only read and write the private fields declared below them; all values start as
 * null.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_RKJMTDS。
    /// </summary>
	[System.Serializable]
    public class SW_SX_RKJMTDS
    {
        public string sqrmc { get { return _sqrmc; } set { _sqrmc = value; } }
        public string lxrxm { get { return _lxrxm; } set { _lxrxm = value; } }
        public string lxdh { get { return _lxdh; } set { _lxdh = value; } }
        public string nsrmc { get { return _nsrmc; } set { _nsrmc = value; } }
        public string nsrsbh { get { return _nsrsbh; } set { _nsrsbh = value; } }
        public string sqrlx { get { return _sqrlx; } set { _sqrlx = value; } }
        public string sqjehj { get { return _sqjehj; } set { _sqjehj = value; } }
        public string jbr { get { return _jbr; } set { _jbr = value; } }
        public string bz { get { return _bz; } set { _bz = value; } }

        /// <summary>
        /// Declaring fields after the properties that use them is legal in C# and has no effect on
        /// behaviour, but Serializable formatters persist these fields by name.
        /// </summary>
        private string _sqrmc;
        private string _lxrxm;
        private string _lxdh;
        private string _nsrmc;
        private string _nsrsbh;
        private string _sqrlx;
        private string _sqjehj;
        private string _jbr;
        private string _bz;

        public SW_SX_RKJMTDS()
        { }
    }
}
