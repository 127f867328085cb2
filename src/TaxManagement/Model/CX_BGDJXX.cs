/*
 * Holds one record of seven string values as a plain mutable object. Each public property reads
 * and writes its own private field with no checks or conversion, so a property never set returns
 * null and empty strings pass through unchanged.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class CX_BGDJXX
    {
        /// <summary>
        /// Field names differ from the upper-case property names. Runtime serialization enabled by
        /// [Serializable] records these field names, while property-based binding sees the others.
        /// </summary>
        private string _xh;
        private string _nsrsbh;
        private string _nsrmc;
        private string _bgxmmc;
        private string _bgqnr;
        private string _bghnr;
        private string _lrrq;

        public CX_BGDJXX()
        { }
        public string XH
        {
            set { _xh = value; }
            get { return _xh; }
        }
        public string NSRSBH
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        public string NSRMC
        {
            set { _nsrmc = value; }
            get { return _nsrmc; }
        }
        public string BGXMMC
        {
            set { _bgxmmc = value; }
            get { return _bgxmmc; }
        }
        public string BGQNR
        {
            set { _bgqnr = value; }
            get { return _bgqnr; }
        }
        public string BGHNR
        {
            set { _bghnr = value; }
            get { return _bghnr; }
        }
        public string LRRQ
        {
            set { _lrrq = value; }
            get { return _lrrq; }
        }
    }
}
