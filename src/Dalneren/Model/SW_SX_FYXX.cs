/*
 * Stores one record of 27 string values behind lowercase get/set properties, with no logic beyond
 * assignment, and the empty constructor leaves every property null until set. Its members largely
 * match SW_SX_FDCXSMX by name, and it adds fclx_dm, yt_dm, xszt and xszt_dm. The two types share
 * no base class or conversion, so moving data between them means copying property by property.
 * [Serializable] lets formatters that honour it copy the private fields.
 */
using System;

namespace Pelbevio.eTax.Dalneren.Model
{
    [Serializable]
    public class SW_SX_FYXX
    {

        public SW_SX_FYXX() { }
        #region Model
        private string _bxh;
        private string _nsrsbh;
        private string _nsrmc;
        private string _xmdm;
        private string _xmmc;
        private string _xmdz;
        private string _fclx;
        /// <summary>
        /// fclx and fclx_dm are separate fields, as are yt/yt_dm and xszt/xszt_dm. Assigning one
        /// leaves its partner untouched, so a caller that changes one must also set the partner if
        /// both are read later.
        /// </summary>
        private string _fclx_dm;
        private string _yt;
        private string _yt_dm;
        private string _lh;
        private string _dyh;
        private string _lc;
        private string _zzh;
        private string _fwmj;
        private string _dj;
        private string _fwzj;
        private string _gfrsfzhm;
        private string _gfrxm;
        /// <summary>
        /// Nothing here computes or checks any value from the others. For example, setting fwmj to
        /// "100" and dj to "50" leaves fwzj at whatever was assigned, or null if nothing was, and
        /// jkze and jkbl behave the same way.
        /// </summary>
        private string _jkze;
        private string _jkbl;
        private string _dsdm;
        private string _qxdm;
        private string _xszt;
        private string _xszt_dm;
        /// <summary>
        /// The value is kept as text with no format imposed. Comparing two such strings orders them
        /// by character, so "9" comes after "10".
        /// </summary>
        private string _lrrq;
        private string _dsfbz;
        public string bxh
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public string nsrsbh
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        public string nsrmc
        {
            set { _nsrmc = value; }
            get { return _nsrmc; }
        }
        public string xmdm
        {
            set { _xmdm = value; }
            get { return _xmdm; }
        }
        public string xmmc
        {
            set { _xmmc = value; }
            get { return _xmmc; }
        }
        public string xmdz
        {
            set { _xmdz = value; }
            get { return _xmdz; }
        }
        public string fclx
        {
            set { _fclx = value; }
            get { return _fclx; }
        }
        public string fclx_dm
        {
            set { _fclx_dm = value; }
            get { return _fclx_dm; }
        }
        public string yt
        {
            set { _yt = value; }
            get { return _yt; }
        }
        public string yt_dm
        {
            set { _yt_dm = value; }
            get { return _yt_dm; }
        }
        public string lh
        {
            set { _lh = value; }
            get { return _lh; }
        }
        public string dyh
        {
            set { _dyh = value; }
            get { return _dyh; }
        }
        public string lc
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string zzh
        {
            set { _zzh = value; }
            get { return _zzh; }
        }
        public string fwmj
        {
            set { _fwmj = value; }
            get { return _fwmj; }
        }
        public string dj
        {
            set { _dj = value; }
            get { return _dj; }
        }
        public string fwzj
        {
            set { _fwzj = value; }
            get { return _fwzj; }
        }
        public string gfrsfzhm
        {
            set { _gfrsfzhm = value; }
            get { return _gfrsfzhm; }
        }
        public string gfrxm
        {
            set { _gfrxm = value; }
            get { return _gfrxm; }
        }
        public string jkze
        {
            set { _jkze = value; }
            get { return _jkze; }
        }
        public string jkbl
        {
            set { _jkbl = value; }
            get { return _jkbl; }
        }
        public string dsdm
        {
            set { _dsdm = value; }
            get { return _dsdm; }
        }
        public string qxdm
        {
            set { _qxdm = value; }
            get { return _qxdm; }
        }
        public string xszt
        {
            set { _xszt = value; }
            get { return _xszt; }
        }
        public string xszt_dm
        {
            set { _xszt_dm = value; }
            get { return _xszt_dm; }
        }
        public string lrrq
        {
            set { _lrrq = value; }
            get { return _lrrq; }
        }
        public string dsfbz
        {
            set { _dsfbz = value; }
            get { return _dsfbz; }
        }
        #endregion
    }

}
