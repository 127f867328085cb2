/*
 * Holds one row of a schedule as the serializable type TS_SD_YJNB_HDZS: pass-through properties
 * over private fields, with no logic. Most amounts and counts are nullable, but several of them
 * start at 0 rather than null, so a fresh instance already reports zeros for them. The nullable
 * integers start as null, and BY1 to BY5 are free text slots. The #region markers wrap only some
 * of the members, which has no effect on compilation.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary> 
    /// DeemedCollectionSchedule实体类 
    /// </summary> 
    [Serializable]
    public class TS_SD_YJNB_HDZS
    {
        /// <summary>
        /// The empty constructor leaves every field at its declared initialiser, so the defaults on
        /// the fields below are what a new row starts with.
        /// </summary>
        public TS_SD_YJNB_HDZS()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _hc;
        private string _xm;
        /// <summary>
        /// _hdzsfs, _xxwlqy, _gjxzhjzhy, _xxwlqy1 and _xxwlqy2 have no initialiser and start as
        /// null, unlike the nullable decimals.
        /// </summary>
        private int? _hdzsfs;
        /// <summary>
        /// Although nullable, _bnljje and _bqje start at 0, so a row reports 0 rather than null
        /// until a caller sets null explicitly; code that tests HasValue to find missing input will
        /// see a value.
        /// </summary>
        private decimal? _bnljje = 0;
        private decimal? _bqje = 0;
        private int? _xxwlqy;
        private decimal? _qmcyrs = 0;
        private string _sshymxdm;
        private int? _gjxzhjzhy;
        /// <summary>
        /// _cyrs is a string while _qmcyrs is a nullable decimal, and the two are not kept in step:
        /// setting one leaves the other unchanged.
        /// </summary>
        private string _cyrs;
        private decimal? _zcze = 0;
        /// <summary>
        /// BY1 to BY5 are untyped text slots with no defaults or checks, so their meaning depends
        /// entirely on the code that fills them.
        /// </summary>
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        private int? _xxwlqy1;
        private int? _xxwlqy2;
        /// <summary>
        /// The four jc and jm fields also start at 0, and none of them is computed from QMCYRS or
        /// ZCZE; for example, ZCZE 500 leaves Jczcze and Jmzcze at 0 until they are set.
        /// </summary>
        private decimal? _jccyrs = 0;
        private decimal? _jmcyrs = 0;
        private decimal? _jczcze = 0;
        private decimal? _jmzcze = 0 ;



        /// <summary>
        /// XXWLQY1
        /// </summary>
        public int? Xxwlqy1
        {
            set { _xxwlqy1 = value; }
            get { return _xxwlqy1; }
        }
        /// <summary>
        /// XXWLQY2
        /// </summary>
        public int? Xxwlqy2
        {
            set { _xxwlqy2 = value; }
            get { return _xxwlqy2; }
        }
        public decimal? Jccyrs
        {
            set { _jccyrs = value; }
            get { return _jccyrs; }
        }

        public decimal? Jmcyrs
        {
            set { _jmcyrs = value; }
            get { return _jmcyrs; }
        }
        public decimal? Jczcze
        {
            set { _jczcze = value; }
            get { return _jczcze; }
        }
        public decimal? Jmzcze
        {
            set { _jmzcze = value; }
            get { return _jmzcze; }
        }

        #endregion Model

        /// <summary>
        /// BXH
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// LC
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// HC
        /// </summary>
        public string HC
        {
            set { _hc = value; }
            get { return _hc; }
        }
        /// <summary>
        /// XM
        /// </summary>
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// HDZSFS
        /// </summary>
        public int? HDZSFS
        {
            set { _hdzsfs = value; }
            get { return _hdzsfs; }
        }
        /// <summary>
        /// BNLJJE
        /// </summary>
        public decimal? BNLJJE
        {
            set { _bnljje = value; }
            get { return _bnljje; }
        }
        /// <summary>
        /// BQJE
        /// </summary>
        public decimal? BQJE
        {
            set { _bqje = value; }
            get { return _bqje; }
        }
        /// <summary>
        /// XXWLQY
        /// </summary>
        public int? XXWLQY
        {
            set { _xxwlqy = value; }
            get { return _xxwlqy; }
        }
        /// <summary>
        /// QMCYRS
        /// </summary>
        public decimal? QMCYRS
        {
            set { _qmcyrs = value; }
            get { return _qmcyrs; }
        }
        /// <summary>
        /// SSHYMXDM
        /// </summary>
        public string SSHYMXDM
        {
            set { _sshymxdm = value; }
            get { return _sshymxdm; }
        }
        /// <summary>
        /// GJXZHJZHY
        /// </summary>
        public int? GJXZHJZHY
        {
            set { _gjxzhjzhy = value; }
            get { return _gjxzhjzhy; }
        }
        /// <summary>
        /// CYRS
        /// </summary>
        public string CYRS
        {
            set { _cyrs = value; }
            get { return _cyrs; }
        }
        /// <summary>
        /// ZCZE
        /// </summary>
        public decimal? ZCZE
        {
            set { _zcze = value; }
            get { return _zcze; }
        }
        /// <summary>
        /// BY1
        /// </summary>
        public string BY1
        {
            set { _by1 = value; }
            get { return _by1; }
        }
        /// <summary>
        /// BY2
        /// </summary>
        public string BY2
        {
            set { _by2 = value; }
            get { return _by2; }
        }
        /// <summary>
        /// BY3
        /// </summary>
        public string BY3
        {
            set { _by3 = value; }
            get { return _by3; }
        }
        /// <summary>
        /// BY4
        /// </summary>
        public string BY4
        {
            set { _by4 = value; }
            get { return _by4; }
        }
        /// <summary>
        /// BY5
        /// </summary>
        public string BY5
        {
            set { _by5 = value; }
            get { return _by5; }
        }

    }
}
