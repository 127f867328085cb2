/*
 * Holds one report row as settable values: an int position and column pair, followed by eighteen
 * text columns. Each property simply stores and returns its backing field. No value is parsed,
 * checked or derived, and any unset column reads as null rather than as an empty string.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// [Serializable] ties formatter output to the private field names. The class declares no
    /// constructor, so serializers use the compiler-provided parameterless one. Adding any
    /// constructor with parameters would remove that implicit constructor.
    /// </summary>
    [Serializable]
    public class TS_GL_G114020
    {
        /// <summary>
        /// 报表内序号
        /// </summary>
        private int _bxh;
        /// <summary>
        /// 栏次
        /// </summary>
        private int _lc;
        private string _kgjtmc;
        /// <summary>
        /// _kjnd is kept as text, so no range or format is enforced and ordering is by characters.
        /// </summary>
        private string _kjnd;
        /// <summary>
        /// 国籍
        /// </summary>
        private string _gj;
        private string _ggjdcystmc;
        private string _cystzccld;
        /// <summary>
        /// The columns from _yf to _qt are independent strings. They have no shared flag, total or
        /// mutual check, so setting one never affects another.
        /// </summary>
        private string _yf;
        private string _cyhglwxzc;
        private string _cg;
        private string _sczz;
        private string _xsscyxhfx;
        private string _xzglhzcfw;
        private string _xfglftglw;
        private string _jtnbrz;
        private string _jrfw;
        private string _bx;
        private string _cygfhqtqygj;
        private string _fyyqy;
        private string _qt;
        /// <summary>
        /// 报表内序号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 栏次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// Any string is accepted, including null and empty, and the value is returned unchanged.
        /// </summary>
        public string KGJTMC
        {
            set { _kgjtmc = value; }
            get { return _kgjtmc; }
        }
        public string KJND
        {
            set { _kjnd = value; }
            get { return _kjnd; }
        }
        /// <summary>
        /// 国籍
        /// </summary>
        public string GJ
        {
            set { _gj = value; }
            get { return _gj; }
        }
        public string GGJDCYSTMC
        {
            set { _ggjdcystmc = value; }
            get { return _ggjdcystmc; }
        }
        public string CYSTZCCLD
        {
            set { _cystzccld = value; }
            get { return _cystzccld; }
        }
        public string YF
        {
            set { _yf = value; }
            get { return _yf; }
        }
        public string CYHGLWXZC
        {
            set { _cyhglwxzc = value; }
            get { return _cyhglwxzc; }
        }
        public string CG
        {
            set { _cg = value; }
            get { return _cg; }
        }
        public string SCZZ
        {
            set { _sczz = value; }
            get { return _sczz; }
        }
        public string XSSCYXHFX
        {
            set { _xsscyxhfx = value; }
            get { return _xsscyxhfx; }
        }
        public string XZGLHZCFW
        {
            set { _xzglhzcfw = value; }
            get { return _xzglhzcfw; }
        }
        public string XFGLFTGLW
        {
            set { _xfglftglw = value; }
            get { return _xfglftglw; }
        }
        public string JTNBRZ
        {
            set { _jtnbrz = value; }
            get { return _jtnbrz; }
        }
        public string JRFW
        {
            set { _jrfw = value; }
            get { return _jrfw; }
        }
        public string BX
        {
            set { _bx = value; }
            get { return _bx; }
        }
        public string CYGFHQTQYGJ
        {
            set { _cygfhqtqygj = value; }
            get { return _cygfhqtqygj; }
        }
        public string FYYQY
        {
            set { _fyyqy = value; }
            get { return _fyyqy; }
        }
        /// <summary>
        /// QT behaves like every other text column and reads as null until assigned.
        /// </summary>
        public string QT
        {
            set { _qt = value; }
            get { return _qt; }
        }
    }
}
