/*
 * Plain holder of twenty-two string values, each exposed through an expression-bodied get/set pair
 * over its own private field. It has no Serializable attribute. Three fields start as string.Empty
 * and the rest start null.
 */
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// No constructor is declared, so the compiler-provided parameterless one leaves the field
    /// initializers as the only setup.
    /// </summary>
    public class WHSYJSF
    {
        /// <summary>
        /// _dwlsgxDm, _lrrDm and _nsrMC start as string.Empty. A fresh instance therefore returns
        /// "" from DwlsgxDm, LrrDm and NsrMC but null from NsrSBH and every later property, while a
        /// check such as string.IsNullOrEmpty treats both cases alike.
        /// </summary>
        private string _dwlsgxDm = string.Empty;
        private string _lrrDm = string.Empty;
        private string _nsrMC = string.Empty;
        private string _nsrSBH;
        private string _fddbrXM;
        private string _fddbrsfzjDm;
        private string _fddbrsfzjMC;
        private string _fddbrsfzjHm;
        private string _cwfzr;
        private string _cwfzrGddh;
        private string _cwfzrYddh;
        private string _jbr;
        private string _jbrGddh;
        private string _jbrYddh;
        /// <summary>
        /// _lsgxCode sits beside _dwlsgxDm as a separate field, and DwlsgxDm and LsgxCode are not
        /// tied together.
        /// </summary>
        private string _lsgxCode;
        /// <summary>
        /// _djlxCode and _djlxMc are likewise set independently.
        /// </summary>
        private string _djlxCode;
        private string _djlxMc;
        private string _zcdz;
        private string _sqrq;
        private string _zytzbl;
        private string _dftzbl;
        private string _wlsgxtzbl;
        /// <summary>
        /// Setters store null as given, so assigning null replaces the empty-string start of these
        /// first three properties.
        /// </summary>
        public string DwlsgxDm { get => _dwlsgxDm; set => _dwlsgxDm = value; }
        public string LrrDm { get => _lrrDm; set => _lrrDm = value; }
        public string NsrMC { get => _nsrMC; set => _nsrMC = value; }
        public string NsrSBH { get => _nsrSBH; set => _nsrSBH = value; }
        public string FddbrXM { get => _fddbrXM; set => _fddbrXM = value; }
        public string FddbrsfzjDm { get => _fddbrsfzjDm; set => _fddbrsfzjDm = value; }
        public string FddbrsfzjMC { get => _fddbrsfzjMC; set => _fddbrsfzjMC = value; }
        public string FddbrsfzjHm { get => _fddbrsfzjHm; set => _fddbrsfzjHm = value; }
        public string Cwfzr { get => _cwfzr; set => _cwfzr = value; }
        public string CwfzrGddh { get => _cwfzrGddh; set => _cwfzrGddh = value; }
        public string CwfzrYddh { get => _cwfzrYddh; set => _cwfzrYddh = value; }
        public string Jbr { get => _jbr; set => _jbr = value; }
        public string JbrGddh { get => _jbrGddh; set => _jbrGddh = value; }
        public string JbrYddh { get => _jbrYddh; set => _jbrYddh = value; }
        public string LsgxCode { get => _lsgxCode; set => _lsgxCode = value; }
        public string DjlxCode { get => _djlxCode; set => _djlxCode = value; }
        public string DjlxMc { get => _djlxMc; set => _djlxMc = value; }
        public string Zcdz { get => _zcdz; set => _zcdz = value; }
        public string Sqrq { get => _sqrq; set => _sqrq = value; }
        public string Zytzbl { get => _zytzbl; set => _zytzbl = value; }
        public string Dftzbl { get => _dftzbl; set => _dftzbl = value; }
        public string Wlsgxtzbl { get => _wlsgxtzbl; set => _wlsgxtzbl = value; }
    }
}
