/*
 * Carries one invoice detail row as ten string properties over private fields, with no parsing or
 * checks. Each value starts as null and is returned exactly as set. [Serializable] lets
 * field-based formatters copy the private fields, and those formatters record the underscore field
 * names, so renaming a field changes what they write.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_FP_GS_MX
    {
        private string _fpzlDm;
        private string _fpzlmc;
        private string _fpDm;
        private string _fpdmmc;
        private string _jldwDm;
        /// <summary>
        /// fs is text, not a number, so callers must parse it themselves; a null, empty or
        /// non-numeric value passes through unchanged.
        /// </summary>
        private string _fs;
        private string _fpqshm;
        private string _fpzzhm;
        /// <summary>
        /// fpqshm1 and fpzzhm1 are stored apart from fpqshm and fpzzhm, and setting one pair never
        /// changes the other.
        /// </summary>
        private string _fpqshm1;
        private string _fpzzhm1;
        public SW_SX_FP_GS_MX() { }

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

        public string fpqshm1
        {
            get { return _fpqshm1; }
            set { _fpqshm1 = value; }
        }

        public string fpzzhm1
        {
            get { return _fpzzhm1; }
            set { _fpzzhm1 = value; }
        }
    }
}
