/*
 * Holds five text values for an acceptance record, two about an agent and three about the
 * acceptance, one of which is a date. Each value goes through a property backed by the field
 * declared right after it. No constructor is declared, so the language's parameterless one leaves
 * every field null.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// TaxAgentAcceptance:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_GZ_CJS_BW
    {
        #region Model
        /// <summary>
        /// 代理人姓名
        /// </summary>
        public string dlr
        {
            set { _dlr = value; }
            get { return _dlr; }
        }
        private string _dlr;

        /// <summary>
        /// 代理人身份证号
        /// </summary>
        public string dlrsfzh
        {
            set { _dlrsfzh = value; }
            get { return _dlrsfzh; }
        }
        private string _dlrsfzh;

        /// <summary>
        /// 受理人姓名
        /// </summary>
        public string slr
        {
            set { _slr = value; }
            get { return _slr; }
        }
        private string _slr;

        /// <summary>
        /// 受理日期
        /// </summary>
        public string slrq
        {
            // The date is held as text with no format check, so any string or null is kept as
            // given.
            set { _slrq = value; }
            get { return _slrq; }
        }
        private string _slrq;

        /// <summary>
        /// 受理税务机关
        /// </summary>
        public string slswjg
        {
            set { _slswjg = value; }
            get { return _slswjg; }
        }
        private string _slswjg;
        #endregion
    }
}
