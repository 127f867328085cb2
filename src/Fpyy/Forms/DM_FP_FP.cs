using System;

namespace Pelbevio.eTax.Fpyy.Forms
{
   
    /// <summary>
    /// 发票代码种类
    /// </summary>
    [Serializable]
    public class DM_FP_FP
    {
        /// <summary>
        /// string 发票代码
        /// </summary>
        public string FP_DM = string.Empty;
        /// <summary>
        /// string 发票种类
        /// </summary>
        public string FPZL_DM = string.Empty;
        /// <summary>
        /// Each field starts as an empty string, not null. Serialization records fields by name, so
        /// renaming one affects stored data.
        /// </summary>
        public string XYBZ = string.Empty;
        /// <summary>
        /// string 有效标识
        /// </summary>
        public string YXBZ = string.Empty;
    }

    /// <summary>
    /// Same code and type pair as DM_FP_FP, plus MBFS and FPME.
    /// </summary>
    [Serializable]
    public class DM_FP_FP_DE
    {
        /// <summary>
        /// string 发票种类
        /// </summary>
        public string FPZL_DM = string.Empty;
        /// <summary>
        /// string 发票代码
        /// </summary>
        public string FP_DM = string.Empty;
        public string MBFS = string.Empty;
        public string XYBZ = string.Empty;
        /// <summary>
        /// string 有效标识
        /// </summary>
        public string YXBZ = string.Empty;
        public string FPME = string.Empty;
    }
}
