/*
 * Holds one invoice row as ten string properties over private fields, with values kept exactly as
 * given and null until set. It shares eight property names with SW_SX_FP_GS_MX but has xh and kczt
 * in place of fpqshm1 and fpzzhm1. Neither class converts to the other.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_FP_JC
    {
        /// <summary>
        /// xh is a string, so sorting rows by it is textual, and "10" comes before "9" unless the
        /// caller parses it first.
        /// </summary>
        private string _xh;
        private string _fpzlDm;
        private string _fpzlmc;
        private string _fpDm;
        private string _fpdmmc;
        private string _jldwDm;
        private string _fs;
        private string _fpqshm;
        private string _fpzzhm;
        /// <summary>
        /// kczt is free text, and no setter limits it to a fixed set of values.
        /// </summary>
        private string _kczt;
        public SW_SX_FP_JC() { }

        public string xh
        {
            get { return _xh; }
            set { _xh = value; }
        }

        public string fpzlDm
        {
            get { return _fpzlDm; }
            set { _fpzlDm = value; }
        }

        public string fpzlmc
        {
            get { return _fpzlmc; }
            set { _fpzlmc = value; }
        }

        public string fpDm
        {
            get { return _fpDm; }
            set { _fpDm = value; }
        }

        public string fpdmmc
        {
            get { return _fpdmmc; }
            set { _fpdmmc = value; }
        }

        public string fpqshm
        {
            get { return _fpqshm; }
            set { _fpqshm = value; }
        }

        public string fpzzhm
        {
            get { return _fpzzhm; }
            set { _fpzzhm = value; }
        }

        public string jldwDm
        {
            get { return _jldwDm; }
            set { _jldwDm = value; }
        }

        public string fs
        {
            get { return _fs; }
            set { _fs = value; }
        }

        public string kczt
        {
            get { return _kczt; }
            set { _kczt = value; }
        }
    }
}
