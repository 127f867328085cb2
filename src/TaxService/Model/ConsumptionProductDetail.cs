/*
 * Holds the descriptive text for one product entry as seven string properties, each a plain
 * pass-through to the private field declared just after it. No constructor is declared, so the
 * language's parameterless one leaves all seven fields null.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// ConsumptionProductDetail:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_HBS_10121001_cpw
    {
        #region Model
        /// <summary>
        /// 产品名称
        /// </summary>
        public string cpmc
        {
            set { _cpmc = value; }
            get { return _cpmc; }
        }
        private string _cpmc;

        /// <summary>
        /// 原料名称
        /// </summary>
        public string ylmc
        {
            set { _ylmc = value; }
            get { return _ylmc; }
        }
        private string _ylmc;

        /// <summary>
        /// 工艺名称
        /// </summary>
        public string gymc
        {
            set { _gymc = value; }
            get { return _gymc; }
        }
        private string _gymc;

        /// <summary>
        /// 计量单位
        /// </summary>
        public string dw
        {
            set { _dw = value; }
            get { return _dw; }
        }
        private string _dw;

        /// <summary>
        /// 产污系数
        /// </summary>
        public string cwxs
        {
            // The coefficient is kept as text here, unlike the decimal CWXS of TS_HBS_10121025. A
            // value such as "0.25" must be parsed before it can be copied across, and nothing here
            // checks that it is numeric.
            set { _cwxs = value; }
            get { return _cwxs; }
        }
        private string _cwxs;

        /// <summary>
        /// 排污系数
        /// </summary>
        public string pwxs
        {
            set { _pwxs = value; }
            get { return _pwxs; }
        }
        private string _pwxs;

        /// <summary>
        /// 计算名称
        /// </summary>
        public string jsmc
        {
            set { _jsmc = value; }
            get { return _jsmc; }
        }
        private string _jsmc;
        #endregion
    }
}
