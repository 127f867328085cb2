/*
 * Carries one row of a table as plain data: two integers, two strings and seven nullable amounts,
 * each behind a get/set property spelled like its field without the underscore. No property checks
 * or derives anything. Because of [Serializable], formatters that honour that attribute write the
 * private fields by name, so renaming a field changes the stored form.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class CurrencyBalanceRow
    {
        public CurrencyBalanceRow()
        { }
        #region Model
        /// <summary>
        /// bxh and lc are plain int, so a row that never had them set reads 0 and can't be told
        /// apart from one set to 0.
        /// </summary>
        private int _bxh;
        private int _lc;
        private string _dm;
        private string _hbmc;
        /// <summary>
        /// All seven amounts from zhl to jcye are nullable and independent of each other: jcye is
        /// not computed from jc, zmcj, zmrj or any other field, so any rule linking them has to be
        /// checked by the caller.
        /// </summary>
        private decimal? _zhl;
        private decimal? _zmcj;
        private decimal? _zmrj;
        private decimal? _jc;
        private decimal? _zrmbjc;
        private decimal? _sqzrfc;
        private decimal? _jcye;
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
        /// dm
        /// </summary>
        public string dm
        {
            set { _dm = value; }
            get { return _dm; }
        }
        /// <summary>
        /// hbmc
        /// </summary>
        public string hbmc
        {
            set { _hbmc = value; }
            get { return _hbmc; }
        }
        /// <summary>
        /// zhl
        /// </summary>
        public decimal? zhl
        {
            set { _zhl = value; }
            get { return _zhl; }
        }
        /// <summary>
        /// zmcj
        /// </summary>
        public decimal? zmcj
        {
            set { _zmcj = value; }
            get { return _zmcj; }
        }
        /// <summary>
        /// zmrj
        /// </summary>
        public decimal? zmrj
        {
            set { _zmrj = value; }
            get { return _zmrj; }
        }
        /// <summary>
        /// jc
        /// </summary>
        public decimal? jc
        {
            set { _jc = value; }
            get { return _jc; }
        }
        /// <summary>
        /// zrmbjc
        /// </summary>
        public decimal? zrmbjc
        {
            set { _zrmbjc = value; }
            get { return _zrmbjc; }
        }
        /// <summary>
        /// sqzrfc
        /// </summary>
        public decimal? sqzrfc
        {
            set { _sqzrfc = value; }
            get { return _sqzrfc; }
        }
        /// <summary>
        /// jcye
        /// </summary>
        public decimal? jcye
        {
            set { _jcye = value; }
            get { return _jcye; }
        }
        #endregion Model

    }
}
