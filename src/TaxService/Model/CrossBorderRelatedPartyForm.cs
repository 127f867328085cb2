/*
 * Holds one entry of a four-way amount breakdown: row serial, line number, a date string, four
 * optional decimal amounts, an optional total and a remark. Each value is kept in its own field
 * behind a pass-through property.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// CrossBorderRelatedPartyForm:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_GL_G113010
    {
        /// <summary>
        /// Empty; every nullable amount starts null.
        /// </summary>
        public TS_GL_G113010()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The date is plain text; no format or range is checked.
        /// </summary>
        private string _rq;
        /// <summary>
        /// Nullable, so a blank cell stays null. With JWGNJY 10 and the other three null, a caller
        /// adding them with + gets null rather than 10.
        /// </summary>
        private decimal? _jwgnjy;
        private decimal? _jwfgnjy;
        private decimal? _jngnjy;
        private decimal? _jnfgnjy;
        /// <summary>
        /// HJ is stored, not summed: assigning the four parts leaves HJ null until HJ itself is
        /// set.
        /// </summary>
        private decimal? _hj;
        private string _hfbzsm;
        /// <summary>
        /// 报送行号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 类次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 日期
        /// </summary>
        public string RQ
        {
            set { _rq = value; }
            get { return _rq; }
        }
        /// <summary>
        /// 境外
        /// </summary>
        public decimal? JWGNJY
        {
            set { _jwgnjy = value; }
            get { return _jwgnjy; }
        }
        /// <summary>
        /// 境外非
        /// </summary>
        public decimal? JWFGNJY
        {
            set { _jwfgnjy = value; }
            get { return _jwfgnjy; }
        }
        /// <summary>
        /// 境内
        /// </summary>
        public decimal? JNGNJY
        {
            set { _jngnjy = value; }
            get { return _jngnjy; }
        }
        /// <summary>
        /// 境内非
        /// </summary>
        public decimal? JNFGNJY
        {
            set { _jnfgnjy = value; }
            get { return _jnfgnjy; }
        }
        /// <summary>
        /// 合计 
        /// </summary>
        public decimal? HJ
        {
            set { _hj = value; }
            get { return _hj; }
        }
        /// <summary>
        /// 备注说明
        /// </summary>
        public string HFBZSM
        {
            set { _hfbzsm = value; }
            get { return _hfbzsm; }
        }
        #endregion
    }
}
