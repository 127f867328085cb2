using System;

namespace Pelbevio.eTax.IndividualizedTaxation.Model
{
    /// <summary>
    /// 个性化申报报送菜单项
    /// </summary>
    public class XML_BSZX
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string XH { get; set; }

        /// <summary>
        /// 税务事项代码
        /// </summary>
        public string SWSXDM { get; set; }

        /// <summary>
        /// 税务事项名称
        /// </summary>
        public string SWSXMC { get; set; }

        /// <summary>
        /// 有效标志
        /// </summary>
        public string YXBZ { get; set; }

        /// <summary>
        /// 窗体名称
        /// </summary>
        public string FormName { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string LX { get; set; }

        /// <summary>
        /// 常用功能
        /// </summary>
        public string CYGN { get; set; }
    }
}
