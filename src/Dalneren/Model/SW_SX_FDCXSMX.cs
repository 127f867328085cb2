/*
 * Carries one row of string values, with one private field per lowercase public property and no
 * logic beyond assignment. Every member is a string, so no parsing, range check or format rule
 * applies here, and whatever text the caller supplies, including null or empty, is kept as it is.
 * Converting to numbers or dates is left to the code that reads the object, and the empty
 * constructor leaves every property null. [Serializable] lets formatters that honour it copy the
 * private fields.
 */
using System;

namespace Pelbevio.eTax.Dalneren.Model
{
    [Serializable]

    public class SW_SX_FDCXSMX
    {

        public SW_SX_FDCXSMX() { }
        #region Model
        /// <summary>
        /// The fields are declared in a different order from their properties: dsdm and qxdm sit
        /// near the end here but follow skrq among the properties. Each property reads and writes
        /// only the field of the same name, so the order has no effect on behaviour.
        /// </summary>
        private string _bxh;
        private string _nsrsbh;
        private string _nsrmc;
        private string _xmdm;
        private string _xmmc;
        private string _xmdz;
        private string _fclx;
        private string _yt;
        private string _lh;
        private string _dyh;
        private string _lc;
        private string _zzh;
        private string _fwmj;
        private string _dj;
        private string _fwzj;
        private string _gfrsfzhm;
        private string _gfrxm;
        private string _skje;
        private string _skrq;
        /// <summary>
        /// The yskfp members (four fields) and the zsxsfp members (five fields) form two parallel
        /// groups. They are independent, so filling one group leaves the other null.
        /// </summary>
        private string _yskfpdm;
        private string _yskfphm;
        private string _yskfpje;
        private string _yskfpkjrq;
        private string _zsxsfpdm;
        private string _zsxsfphm;
        private string _zsxsfpje;
        private string _zsxsfpkjrq;
        private string _zsxsfpse;
        private string _htbh;
        private string _fybxh;
        private string _dsdm;
        private string _qxdm;
        private string _lrrq;
        private string _dsfbz;
        private string _jkze;
        private string _jkbl;
        /// <summary>
        /// Many members here also appear with the same names on SW_SX_FYXX: bxh through gfrxm, plus
        /// jkze, jkbl, dsdm, qxdm, lrrq and dsfbz. Nothing in either class copies values between
        /// them, so any mapping must be written by the caller, property by property.
        /// </summary>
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
            // Only the text value is held. SW_SX_FYXX has fclx_dm and yt_dm beside fclx and yt,
            // but this type has no such members, so a code for these values cannot be carried
            // here.
            set { _fclx = value; }
            get { return _fclx; }
        }
        public string yt
        {
            set { _yt = value; }
            get { return _yt; }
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
        public string skje
        {
            set { _skje = value; }
            get { return _skje; }
        }
        public string skrq
        {
            set { _skrq = value; }
            get { return _skrq; }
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
        public string yskfpdm
        {
            set { _yskfpdm = value; }
            get { return _yskfpdm; }
        }
        public string yskfphm
        {
            set { _yskfphm = value; }
            get { return _yskfphm; }
        }
        public string yskfpje
        {
            set { _yskfpje = value; }
            get { return _yskfpje; }
        }
        public string yskfpkjrq
        {
            set { _yskfpkjrq = value; }
            get { return _yskfpkjrq; }
        }
        public string zsxsfpdm
        {
            set { _zsxsfpdm = value; }
            get { return _zsxsfpdm; }
        }
        public string zsxsfphm
        {
            set { _zsxsfphm = value; }
            get { return _zsxsfphm; }
        }
        public string zsxsfpje
        {
            set { _zsxsfpje = value; }
            get { return _zsxsfpje; }
        }
        public string zsxsfpkjrq
        {
            set { _zsxsfpkjrq = value; }
            get { return _zsxsfpkjrq; }
        }
        public string zsxsfpse
        {
            set { _zsxsfpse = value; }
            get { return _zsxsfpse; }
        }
        public string htbh
        {
            set { _htbh = value; }
            get { return _htbh; }
        }
        public string fybxh
        {
            set { _fybxh = value; }
            get { return _fybxh; }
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
        public string jkze
        {
            set { _jkze = value; }
            get { return _jkze; }
        }
        /// <summary>
        /// Like every member, this returns null on a new instance until a value is assigned,
        /// because the constructor sets nothing.
        /// </summary>
        public string jkbl
        {
            set { _jkbl = value; }
            get { return _jkbl; }
        }
        #endregion
    }


}
