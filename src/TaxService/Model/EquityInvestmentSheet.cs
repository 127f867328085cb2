/*
 * Holds one row of a table as plain data: integers BXH and LC, two strings, one DateTime and
 * thirteen decimal amounts, each behind a bare get/set property over a private field. No property
 * validates or derives a value, so the row holds exactly what the caller last assigned.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class EquityInvestmentSheet
    {
        public EquityInvestmentSheet()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _btzqy;
        private string _tzxz;
        /// <summary>
        /// Every amount is a non-nullable decimal with an explicit 0 start, so a blank input and an
        /// entered zero both read 0.
        /// </summary>
        private decimal _tzcb = 0;
        /// <summary>
        /// TZBL accepts any decimal with no range check; the class neither scales nor bounds it.
        /// </summary>
        private decimal _tzbl = 0;
        /// <summary>
        /// This DateTime is not nullable, so readers see DateTime.MinValue rather than null when it
        /// was never set, and can only detect a missing date by comparing with that value.
        /// </summary>
        private DateTime _btzqylrfp;
        private decimal _yjdgs = 0;
        private decimal _fddbtzqy = 0;
        private decimal _bqsqy = 0;
        private decimal _yqddgx = 0;
        private decimal _cbtzqych = 0;
        private decimal _jstzbl = 0;
        private decimal _shcqcb = 0;
        private decimal _qdzc = 0;
        private decimal _chhjstz = 0;
        private decimal _yqrdgx = 0;
        /// <summary>
        /// HJ is stored as given; nothing here sums the other amounts into it, so it can disagree
        /// with them unless the caller keeps it in step.
        /// </summary>
        private decimal _hj = 0;
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 单元行次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 被投资企业
        /// </summary>
        public string BTZQY
        {
            set { _btzqy = value; }
            get { return _btzqy; }
        }
        /// <summary>
        /// 投资性质
        /// </summary>
        public string TZXZ
        {
            set { _tzxz = value; }
            get { return _tzxz; }
        }
        /// <summary>
        /// 投资成本
        /// </summary>
        public decimal TZCB
        {
            set { _tzcb = value; }
            get { return _tzcb; }
        }
        /// <summary>
        /// 投资比例
        /// </summary>
        public decimal TZBL
        {
            set { _tzbl = value; }
            get { return _tzbl; }
        }
        /// <summary>
        /// 被投资企业利润分配决定日期
        /// </summary>
        public DateTime BTZQYLRFP
        {
            set { _btzqylrfp = value; }
            get { return _btzqylrfp; }
        }
        public decimal YJDGS
        {
            set { _yjdgs = value; }
            get { return _yjdgs; }
        }
        public decimal FDDBTZQY
        {
            set { _fddbtzqy = value; }
            get { return _fddbtzqy; }
        }
        public decimal BQSQY
        {
            set { _bqsqy = value; }
            get { return _bqsqy; }
        }
        public decimal YQDDGX
        {
            set { _yqddgx = value; }
            get { return _yqddgx; }
        }
        public decimal CBTZQYCH
        {
            set { _cbtzqych = value; }
            get { return _cbtzqych; }
        }
        public decimal JSTZBL
        {
            set { _jstzbl = value; }
            get { return _jstzbl; }
        }
        public decimal SHCQCB
        {
            set { _shcqcb = value; }
            get { return _shcqcb; }
        }
        public decimal QDZC
        {
            set { _qdzc = value; }
            get { return _qdzc; }
        }
        public decimal CHHJSTZ
        {
            set { _chhjstz = value; }
            get { return _chhjstz; }
        }
        public decimal YQRDGX
        {
            set { _yqrdgx = value; }
            get { return _yqrdgx; }
        }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal HJ
        {
            set { _hj = value; }
            get { return _hj; }
        }
        #endregion Model

    }
}
