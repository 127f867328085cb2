/*
 * Holds one statement line as plain data: integers BXH and LC, text XM and nullable amounts NCS
 * and NMS, each property a bare get/set over its own private field with no check or calculation.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class BalanceSheetItem
    {
        public BalanceSheetItem()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _xm;
        /// <summary>
        /// NCS and NMS are nullable, so an amount that was never set reads null, not 0.
        /// </summary>
        private decimal? _ncs;
        private decimal? _nms;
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
        /// 项目
        /// </summary>
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }
        /// <summary>
        /// 年初数
        /// </summary>
        public decimal? NCS
        {
            set { _ncs = value; }
            get { return _ncs; }
        }
        /// <summary>
        /// 年末数
        /// </summary>
        public decimal? NMS
        {
            set { _nms = value; }
            get { return _nms; }
        }
        #endregion Model

    }
}
