/*
 * Stores one line of a profit distribution schedule: row and line numbers, an item label, and
 * nullable decimals for this year's and last year's actual figures, with getters and setters that
 * pass values straight through.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 企业会计制度 企业会计制度 利润分配表
    /// </summary>
	[Serializable]
	public class TS_CW_QYKJZD_KC_Lrfpb
	{
        #region Model
        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// Left null when not supplied, so a blank figure is distinguishable from zero, and any
        /// caller summing lines must decide how to treat null.
        /// </summary>
        private decimal? _bnsj;
        private decimal? _snsj;
        /// <summary>
        /// 报告号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 项目
        /// </summary>
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// 本年实际
        /// </summary>
        public decimal? BNSJ
        {
            set { _bnsj = value; }
            get { return _bnsj; }
        }
        /// <summary>
        /// 上年实际
        /// </summary>
        public decimal? SNSJ
        {
            set { _snsj = value; }
            get { return _snsj; }
        }
        #endregion Model
    }
}
