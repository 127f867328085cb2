/*
 * Holds one row of a table as plain data: two integers, four strings and nine nullable amounts,
 * each behind a lower-case property spelled like its field without the underscore. No property
 * validates, converts or computes, so the row is exactly what the caller last assigned.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class TaxDeclarationRow
    {
        public TaxDeclarationRow()
        { }
        #region Model
        /// <summary>
        /// bxh and lc are plain int, so an unset value reads 0; nothing checks that lc is unique
        /// within a bxh.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _zsxm;
        private string _zspm;
        /// <summary>
        /// sqq and sqz are strings, so the class neither parses nor orders them; any text, empty or
        /// null is stored, and no check ties sqz to sqq.
        /// </summary>
        private string _sqq;
        private string _sqz;
        /// <summary>
        /// The nine amounts from ysx to ybse are nullable and independent of each other: none is
        /// computed from another in this class, so an unset one reads null and a total across them
        /// has to handle nulls.
        /// </summary>
        private decimal? _ysx;
        private decimal? _jcx;
        private decimal? _jsyj;
        /// <summary>
        /// sl is a bare nullable decimal with no scaling or range check; whatever unit the caller
        /// uses for it is kept as given.
        /// </summary>
        private decimal? _sl;
        private decimal? _ssccs;
        private decimal? _ynse;
        private decimal? _jmse;
        private decimal? _yjse;
        private decimal? _ybse;
        /// <summary>
        /// bxh
        /// </summary>
        public int bxh
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// lc
        /// </summary>
        public int lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// zsxm
        /// </summary>
        public string zsxm
        {
            set { _zsxm = value; }
            get { return _zsxm; }
        }
        /// <summary>
        /// zspm
        /// </summary>
        public string zspm
        {
            set { _zspm = value; }
            get { return _zspm; }
        }
        /// <summary>
        /// sqq
        /// </summary>
        public string sqq
        {
            set { _sqq = value; }
            get { return _sqq; }
        }
        /// <summary>
        /// sqz
        /// </summary>
        public string sqz
        {
            set { _sqz = value; }
            get { return _sqz; }
        }
        /// <summary>
        /// ysx
        /// </summary>
        public decimal? ysx
        {
            set { _ysx = value; }
            get { return _ysx; }
        }
        /// <summary>
        /// jcx
        /// </summary>
        public decimal? jcx
        {
            set { _jcx = value; }
            get { return _jcx; }
        }
        /// <summary>
        /// jsyj
        /// </summary>
        public decimal? jsyj
        {
            set { _jsyj = value; }
            get { return _jsyj; }
        }
        /// <summary>
        /// sl
        /// </summary>
        public decimal? sl
        {
            set { _sl = value; }
            get { return _sl; }
        }
        /// <summary>
        /// ssccs
        /// </summary>
        public decimal? ssccs
        {
            set { _ssccs = value; }
            get { return _ssccs; }
        }
        /// <summary>
        /// ynse
        /// </summary>
        public decimal? ynse
        {
            set { _ynse = value; }
            get { return _ynse; }
        }
        /// <summary>
        /// jmse
        /// </summary>
        public decimal? jmse
        {
            set { _jmse = value; }
            get { return _jmse; }
        }
        /// <summary>
        /// yjse
        /// </summary>
        public decimal? yjse
        {
            set { _yjse = value; }
            get { return _yjse; }
        }
        /// <summary>
        /// ybse
        /// </summary>
        public decimal? ybse
        {
            set { _ybse = value; }
            get { return _ybse; }
        }
        #endregion Model

    }
}
