/*
 * Stores one row of a table as plain data: integers BXH and LC and seven decimal amounts, each
 * behind a bare get/set property over a private field.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class TS_CW_DB_Zcjzzb
    {
        public TS_CW_DB_Zcjzzb()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// Unlike the nullable amounts in most sibling models, these decimals start at an explicit
        /// 0, so an amount never set reads 0 and can't be told apart from an entered zero.
        /// </summary>
        private decimal _nqye = 0;
        private decimal _bnjt = 0;
        private decimal _hxhs = 0;
        private decimal _cxzc = 0;
        private decimal _jzhs = 0;
        private decimal _qtbh = 0;
        /// <summary>
        /// NMYE is stored as given and is not computed from NQYE or the five amounts declared
        /// between them; any arithmetic link between them has to be enforced by the caller.
        /// </summary>
        private decimal _nmye = 0;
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
        /// 年初余额
        /// </summary>
        public decimal NQYE
        {
            set { _nqye = value; }
            get { return _nqye; }
        }
        public decimal BNJT
        {
            set { _bnjt = value; }
            get { return _bnjt; }
        }
        public decimal HXHS
        {
            set { _hxhs = value; }
            get { return _hxhs; }
        }
        public decimal CXZC
        {
            set { _cxzc = value; }
            get { return _cxzc; }
        }
        public decimal JZHS
        {
            set { _jzhs = value; }
            get { return _jzhs; }
        }
        /// <summary>
        /// 其他变化
        /// </summary>
        public decimal QTBH
        {
            set { _qtbh = value; }
            get { return _qtbh; }
        }
        /// <summary>
        /// 年末余额
        /// </summary>
        public decimal NMYE
        {
            set { _nmye = value; }
            get { return _nmye; }
        }
        #endregion Model

    }
}
