using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Unlike the other records, this one uses auto-properties and the implicit parameterless
    /// constructor; every value is a string left null until set.
    /// </summary>
    [Serializable]
    public class GeneralReturnBasicInfo
    {
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string TaxpayerId { get; set; }

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string TaxpayerName { get; set; }

        /// <summary>
        /// 税款所属期起
        /// </summary>
        public string TaxPeriodStart { get; set; }

        /// <summary>
        /// 税款所属期止
        /// </summary>
        public string TaxPeriodEnd { get; set; }

        /// <summary>
        /// 申报事项代码
        /// </summary>
        public string FilingTypeCode { get; set; }

        /// <summary>
        /// 申报日期
        /// </summary>
        public string FilingDate { get; set; }

        /// <summary>
        /// 办理人员身份证件类型代码
        /// </summary>
        public string HandlerIdTypeCode { get; set; }

        /// <summary>
        /// 办理人员身份证件号码
        /// </summary>
        public string HandlerIdNumber { get; set; }
    }
}
