/*
 * Holds twenty-four string values as simple properties over private fields, with no logic of its
 * own. Six values appear twice: jyfs, djzclx, zjlx, hy, xzqh and jdxz each have a _dm form and a
 * plain or _name form. The class stores each half independently, so filling one never fills the
 * other, and callers must set both. Every property starts null and accepts any string.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class TS_WCJYSQ
    {
        #region Private Variables
        private string _nsrmc;
        private string _nsrsbh;
        private string _wcjydz;
        /// <summary>
        /// jyfs pairs _dm with _name, while the other five pairs put the bare name beside _dm. Code
        /// that builds property names by adding a suffix must handle this pair separately.
        /// </summary>
        private string _jyfs_dm;
        private string _jyfs_name;
        private string _djzclx;
        private string _djzclx_dm;
        /// <summary>
        /// _htje is text, so a value such as "1,000.00" is stored verbatim. Summing or comparing
        /// requires parsing, and a value that fails to parse is not caught here.
        /// </summary>
        private string _htje;
        private string _sqr;
        /// <summary>
        /// _sqrq follows the same rule as every field here: nothing parses it, so its format is
        /// whatever the caller wrote.
        /// </summary>
        private string _sqrq;
        private string _fr;
        private string _zjlx;
        private string _zjlx_dm;
        private string _zjhm;
        private string _lxr;
        /// <summary>
        /// As a string, _lxdh keeps leading zeros and separators exactly as given, which a numeric
        /// type would drop.
        /// </summary>
        private string _lxdh;
        private string _hy;
        private string _hy_dm;
        private string _xzqh;
        private string _xzqh_dm;
        private string _jdxz;
        private string _jdxz_dm;
        private string _htfqymc;
        /// <summary>
        /// _htfnsrsbh and _nsrsbh are separate fields, and nothing here compares them or copies one
        /// into the other.
        /// </summary>
        private string _htfnsrsbh;
        #endregion 
 
        #region Constructors
        /// <summary>
        /// Sets nothing, so all twenty-four fields start null.
        /// </summary>
        public TS_WCJYSQ()
        {
        }
        #endregion Constructors 
 
        #region Public Properties
        public string nsrmc
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
        public string nsrsbh
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        public string wcjydz
        {
            get { return _wcjydz; }
            set { _wcjydz = value; }
        }
        public string jyfs_dm
        {
            get { return _jyfs_dm; }
            set { _jyfs_dm = value; }
        }
        public string jyfs_name
        {
            get { return _jyfs_name; }
            set { _jyfs_name = value; }
        }
        public string djzclx
        {
            get { return _djzclx; }
            set { _djzclx = value; }
        }
        public string djzclx_dm
        {
            get { return _djzclx_dm; }
            set { _djzclx_dm = value; }
        }
        public string htje
        {
            get { return _htje; }
            set { _htje = value; }
        }
        public string sqr
        {
            get { return _sqr; }
            set { _sqr = value; }
        }
        public string sqrq
        {
            get { return _sqrq; }
            set { _sqrq = value; }
        }
        public string fr
        {
            get { return _fr; }
            set { _fr = value; }
        }
        public string zjlx
        {
            get { return _zjlx; }
            set { _zjlx = value; }
        }
        public string zjlx_dm
        {
            get { return _zjlx_dm; }
            set { _zjlx_dm = value; }
        }
        public string zjhm
        {
            get { return _zjhm; }
            set { _zjhm = value; }
        }
        public string lxr
        {
            get { return _lxr; }
            set { _lxr = value; }
        }
        public string lxdh
        {
            get { return _lxdh; }
            set { _lxdh = value; }
        }
        public string hy
        {
            get { return _hy; }
            set { _hy = value; }
        }
        public string hy_dm
        {
            get { return _hy_dm; }
            set { _hy_dm = value; }
        }
        public string xzqh
        {
            get { return _xzqh; }
            set { _xzqh = value; }
        }
        public string xzqh_dm
        {
            get { return _xzqh_dm; }
            set { _xzqh_dm = value; }
        }
        public string jdxz
        {
            get { return _jdxz; }
            set { _jdxz = value; }
        }
        public string jdxz_dm
        {
            get { return _jdxz_dm; }
            set { _jdxz_dm = value; }
        }
        public string htfqymc
        {
            get { return _htfqymc; }
            set { _htfqymc = value; }
        }
        public string htfnsrsbh
        {
            get { return _htfnsrsbh; }
            set { _htfnsrsbh = value; }
        }
        #endregion 
    }
}
