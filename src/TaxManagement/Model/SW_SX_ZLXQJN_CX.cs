/*
 * Holds one row of sixteen string values, each with a private field and a lowercase property whose
 * getter and setter pass the value through untouched. The explicit empty constructor leaves every
 * field null. The class keeps no relation between fields, so any parsing or cross-field rule is
 * left to callers.
 */
using System;
/// <summary>
/// SW_SX_ZLXQJN_CX类
/// </summary>
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Marked Serializable, so runtime serialization captures the private fields by name. Renaming
    /// a backing field changes the serialized form even when the property keeps its name.
    /// </summary>
    [Serializable]
	public  class SW_SX_ZLXQJN_CX
	{
		/// <summary>
		/// Declared explicitly but does no work, so a new instance returns null from all sixteen
		/// properties until they are set.
		/// </summary>
		public SW_SX_ZLXQJN_CX()
		{}
        /// <summary>
        /// NSRSBH
        /// </summary>
        private string _nsrsbh;
        /// <summary>
        /// The multi-line property form below behaves the same as the one-line form in the sibling
        /// model classes: a direct read and write of the field.
        /// </summary>
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        /// <summary>
        /// NSRMC
        /// </summary>
        private string _nsrmc;
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        /// <summary>
        /// WFXWBH
        /// </summary>
        private string _wfxwbh;
        public string wfxwbh
        {
            get { return _wfxwbh; }
            set { _wfxwbh = value; }
        }
        /// <summary>
        /// SSWFLX
        /// </summary>
        private string _sswflx;
        public string sswflx
        {
            get { return _sswflx; }
            set { _sswflx = value; }
        }
        /// <summary>
        /// WFXWMC
        /// </summary>
        private string _wfxwmc;
        public string wfxwmc
        {
            get { return _wfxwmc; }
            set { _wfxwmc = value; }
        }
        /// <summary>
        /// SSWFSD
        /// </summary>
        private string _sswfsd;
        public string sswfsd
        {
            get { return _sswfsd; }
            set { _sswfsd = value; }
        }
        /// <summary>
        /// DJR
        /// </summary>
        private string _djr;
        public string djr
        {
            get { return _djr; }
            set { _djr = value; }
        }
        /// <summary>
        /// DJRQ
        /// </summary>
        private string _djrq;
        /// <summary>
        /// djrq here and on GeneralTaxpayerRegistration share a name but not a value, since each
        /// object holds its own string.
        /// </summary>
        public string djrq
        {
            get { return _djrq; }
            set { _djrq = value; }
        }
        /// <summary>
        /// DJJG
        /// </summary>
        private string _djjg;
        public string djjg
        {
            get { return _djjg; }
            set { _djjg = value; }
        }
        /// <summary>
        /// WSZG
        /// </summary>
        private string _wszg;
        public string wszg
        {
            get { return _wszg; }
            set { _wszg = value; }
        }
        /// <summary>
        /// XQJNSKJE
        /// </summary>
        private string _xqjnskje;
        public string xqjnskje
        {
            get { return _xqjnskje; }
            set { _xqjnskje = value; }
        }
        /// <summary>
        /// XQJNSKQX
        /// </summary>
        private string _xqjnskqx;
        public string xqjnskqx
        {
            get { return _xqjnskqx; }
            set { _xqjnskqx = value; }
        }
        /// <summary>
        /// WSZZRQ
        /// </summary>
        private string _wszzrq;
        /// <summary>
        /// wszzrq matches a property name on OutboundCertificateInfo, so the two can be copied by
        /// name, though this class does not do so itself.
        /// </summary>
        public string wszzrq
        {
            get { return _wszzrq; }
            set { _wszzrq = value; }
        }
        /// <summary>
        /// KZZTDJLX
        /// </summary>
        private string _kzztdjlx;
        public string kzztdjlx
        {
            get { return _kzztdjlx; }
            set { _kzztdjlx = value; }
        }
        /// <summary>
        /// ZGSWJG
        /// </summary>
        private string _zgswjg;
        /// <summary>
        /// zgswjg and zgswjgfj are independent, and setting one never fills the other.
        /// </summary>
        public string zgswjg
        {
            get { return _zgswjg; }
            set { _zgswjg = value; }
        }
        /// <summary>
        /// ZGSWJGFJ
        /// </summary>
        private string _zgswjgfj;
        public string zgswjgfj
        {
            get { return _zgswjgfj; }
            set { _zgswjgfj = value; }
        }

  

    }
}
