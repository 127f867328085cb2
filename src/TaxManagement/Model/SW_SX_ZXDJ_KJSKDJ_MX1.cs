namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Holds two strings, lx and sl, as a mutable serializable pair; both start as null and are
    /// never validated.
    /// </summary>
    [System.Serializable]
    public class SW_SX_ZXDJ_KJSKDJ_MX1
    {
        public string lx { get { return _lx; } set { _lx = value; } }
        public string sl { get { return _sl; } set { _sl = value; } }

        private string _lx;
        private string _sl;

        public SW_SX_ZXDJ_KJSKDJ_MX1()
        { }
    }
}
