/*
 * Holds one row as plain data: integers bxh and lc, text xm and eleven nullable amounts, each
 * behind a lower-case property spelled like its private field without the underscore. No member
 * computes, validates or converts, so the row holds exactly what the caller assigned.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class TS_YYS_20302001
    {
        public TS_YYS_20302001()
        { }
        #region Model
        /// <summary>
        /// bxh and lc are plain int and read 0 when unset; no uniqueness or ordering across rows is
        /// enforced here.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// The first six amounts form two parallel triples, yssr/ysjce/ysyye and mssr/msjce/msyye,
        /// with matching suffixes; the class keeps each as a separate field and derives none from
        /// the others.
        /// </summary>
        private decimal? _yssr;
        private decimal? _ysjce;
        private decimal? _ysyye;
        private decimal? _mssr;
        private decimal? _msjce;
        private decimal? _msyye;
        /// <summary>
        /// sl through ybse repeat the spellings used in TaxDeclarationRow but are separate fields
        /// of this type; nothing links the two classes.
        /// </summary>
        private decimal? _sl;
        /// <summary>
        /// All eleven amounts read null until set, so a caller summing rows has to decide how null
        /// counts; an explicit 0 and a missing value stay distinct.
        /// </summary>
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
        /// xm
        /// </summary>
        public string xm
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// yssr
        /// </summary>
        public decimal? yssr
        {
            set { _yssr = value; }
            get { return _yssr; }
        }
        /// <summary>
        /// ysjce
        /// </summary>
        public decimal? ysjce
        {
            set { _ysjce = value; }
            get { return _ysjce; }
        }
        /// <summary>
        /// ysyye
        /// </summary>
        public decimal? ysyye
        {
            set { _ysyye = value; }
            get { return _ysyye; }
        }
        /// <summary>
        /// mssr
        /// </summary>
        public decimal? mssr
        {
            set { _mssr = value; }
            get { return _mssr; }
        }
        /// <summary>
        /// msjce
        /// </summary>
        public decimal? msjce
        {
            set { _msjce = value; }
            get { return _msjce; }
        }
        /// <summary>
        /// msyye
        /// </summary>
        public decimal? msyye
        {
            set { _msyye = value; }
            get { return _msyye; }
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
