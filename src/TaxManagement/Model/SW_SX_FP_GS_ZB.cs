/*
 * Holds the header of an invoice record as eight string properties over private fields. Nothing is
 * validated or converted, so each property is null until set and then returns the exact string
 * given.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_FP_GS_ZB
    {
        /// <summary>
        /// nsrsbh and nsrmc are kept without trimming or case change, so two records that differ
        /// only in whitespace hold different strings.
        /// </summary>
        private string _nsrsbh;
        private string _nsrmc;
        private string _gsshsm;
        private string _gssm;
        private string _jbr;
        private string _bgrq;
        private string _zjlx;
        /// <summary>
        /// zjlx and zjhm are set independently, and no setter checks one against the other.
        /// </summary>
        private string _zjhm;
        public SW_SX_FP_GS_ZB() { }

        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }

        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }

        public string gsshsm
        {
            get { return _gsshsm; }
            set { _gsshsm = value; }
        }

        public string gssm
        {
            get { return _gssm; }
            set { _gssm = value; }
        }

        public string jbr
        {
            get { return _jbr; }
            set { _jbr = value; }
        }

        public string bgrq
        {
            get { return _bgrq; }
            set { _bgrq = value; }
        }

        public string zjlx
        {
            get { return _zjlx; }
            set { _zjlx = value; }
        }

        public string zjhm
        {
            get { return _zjhm; }
            set { _zjhm = value; }
        }
    }
}
