/*
 * Holds the header of a filing as strings in private fields behind get/set properties that pass
 * values through untouched. Taxpayer, responsible people, periods, handler and approval details
 * are all text, so no date is parsed and no code is checked, and unset members read as null. It is
 * marked serializable, so runtime formatters write the private fields by name.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    ///减免税备案
    /// </summary>
    [Serializable]
    public class ReliefFilingHeader
    {
        private string _nsrmc;
        /// <summary>
        ///nsrmc
        /// </summary>
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        private string _nsrsbh;
        /// <summary>
        ///nsrsbh
        /// </summary>
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        private string _cwfzr;
        /// <summary>
        ///cwfzr
        /// </summary>
        public string cwfzr
        {
            get { return _cwfzr; }
            set { _cwfzr = value; }
        }
        private string _fddbr;
        /// <summary>
        ///fddbr
        /// </summary>
        public string fddbr
        {
            get { return _fddbr; }
            set { _fddbr = value; }
        }
        /// <summary>
        /// nd and schlnd are independent strings; the class does not compare them or check either
        /// one as a number.
        /// </summary>
        private string _nd;
        /// <summary>
        ///nd
        /// </summary>
        public string nd
        {
            get { return _nd; }
            set { _nd = value; }
        }
        /// <summary>
        /// wsyxqq and wsyxqz are set separately and never compared, so any ordering between them is
        /// up to callers.
        /// </summary>
        private string _wsyxqq;
        /// <summary>
        ///wsyxqq
        /// </summary>
        public string wsyxqq
        {
            get { return _wsyxqq; }
            set { _wsyxqq = value; }
        }
        private string _wsyxqz;
        /// <summary>
        ///wsyxqz
        /// </summary>
        public string wsyxqz
        {
            get { return _wsyxqz; }
            set { _wsyxqz = value; }
        }
        private string _bnlb;
        /// <summary>
        ///bnlb
        /// </summary>
        public string bnlb
        {
            get { return _bnlb; }
            set { _bnlb = value; }
        }
        /// <summary>
        /// sbscrq is stored as given with no parsing, like sqrq and bnrq further down.
        /// </summary>
        private string _sbscrq;
        /// <summary>
        ///sbscrq
        /// </summary>
        public string sbscrq
        {
            get { return _sbscrq; }
            set { _sbscrq = value; }
        }
        private string _schlnd;
        /// <summary>
        ///schlnd
        /// </summary>
        public string schlnd
        {
            get { return _schlnd; }
            set { _schlnd = value; }
        }
        /// <summary>
        /// jbr and lxdh are free text with no format check, so an empty string is kept as given.
        /// </summary>
        private string _jbr;
        /// <summary>
        ///jbr
        /// </summary>
        public string jbr
        {
            get { return _jbr; }
            set { _jbr = value; }
        }
        private string _lxdh;
        /// <summary>
        ///lxdh
        /// </summary>
        public string lxdh
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }
        private string _sqrq;
        /// <summary>
        ///sqrq
        /// </summary>
        public string sqrq
        {
            get { return _sqrq; }
            set { _sqrq = value; }
        }
        /// <summary>
        /// bnr, bnswjg, bnrq and bnswjghzyj are filled in by callers; nothing here stamps them.
        /// </summary>
        private string _bnr;
        /// <summary>
        ///bnr
        /// </summary>
        public string bnr
        {
            get { return _bnr; }
            set { _bnr = value; }
        }
        private string _bnswjg;
        /// <summary>
        ///bnswjg
        /// </summary>
        public string bnswjg
        {
            get { return _bnswjg; }
            set { _bnswjg = value; }
        }
        private string _bnrq;
        /// <summary>
        ///bnrq
        /// </summary>
        public string bnrq
        {
            get { return _bnrq; }
            set { _bnrq = value; }
        }
        private string _bnswjghzyj;
        /// <summary>
        ///bnswjghzyj
        /// </summary>
        public string bnswjghzyj
        {
            get { return _bnswjghzyj; }
            set { _bnswjghzyj = value; }
        }
        private string _jbxgspzgws;
        /// <summary>
        ///jbxgspzgws
        /// </summary>
        public string jbxgspzgws
        {
            get { return _jbxgspzgws; }
            set { _jbxgspzgws = value; }
        }
        /// <summary>
        /// slsxdm is a code passed through unchanged; no set of allowed values is defined in this
        /// class.
        /// </summary>
        private string _slsxdm;
        /// <summary>
        ///slsxdm
        /// </summary>
        public string slsxdm
        {
            get { return _slsxdm; }
            set { _slsxdm = value; }
        }

    }
}
