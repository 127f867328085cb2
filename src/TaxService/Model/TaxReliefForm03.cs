/*
 * Holds one line of a relief table: an integer row serial and line number plus four optional
 * decimal amounts. Each property stores and returns its value unchanged.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// TaxReliefForm03:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TaxReliefForm03
    {
        /// <summary>
        /// Empty. The four amounts start null, so an unfilled line can be told apart from one that
        /// holds 0.
        /// </summary>
        public TaxReliefForm03()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// No relation between the amounts is enforced. Setting ZZJE 50 and SSJE 20 does not change
        /// AdjustedAmount or AddedAmount, which stay null until they are set.
        /// </summary>
        private decimal? _zzje;
        private decimal? _ssje;
        private decimal? _tzje;
        private decimal? _tjje;
        /// <summary>
        /// 报送行号
        /// </summary>
        public int RowSerial
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 列次
        /// </summary>
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 增加
        /// </summary>
        public decimal? ZZJE
        {
            set { _zzje = value; }
            get { return _zzje; }
        }
        /// <summary>
        /// 税收减免额
        /// </summary>
        public decimal? SSJE
        {
            set { _ssje = value; }
            get { return _ssje; }
        }
        /// <summary>
        /// 调整金额
        /// </summary>
        public decimal? AdjustedAmount
        {
            set { _tzje = value; }
            get { return _tzje; }
        }
        /// <summary>
        /// 添加金额
        /// </summary>
        public decimal? AddedAmount
        {
            set { _tjje = value; }
            get { return _tjje; }
        }
        #endregion
    }
}
