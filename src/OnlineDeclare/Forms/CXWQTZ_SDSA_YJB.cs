namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 查询往期台账：企业所得税可弥补亏损（按年度的一行）
    /// </summary>
    public class CXWQTZ_SDSA_YJB
    {
        /// <summary>
        /// 登记序号
        /// </summary>
        public string Djxh { get; set; }
        /// <summary>
        /// 年度
        /// </summary>
        public string Nd { get; set; }
        /// <summary>
        /// 可弥补的亏损额
        /// </summary>
        public string Kmbdkse { get; set; }
        /// <summary>
        /// 以前年度亏损已弥补额
        /// </summary>
        public string Kshylje { get; set; }
        /// <summary>
        /// 可结转以后年度弥补的亏损额
        /// </summary>
        public string Kjzwmbwdksje { get; set; }
        /// <summary>
        /// 合并、分立转入（转出）可弥补的亏损额
        /// </summary>
        public string Hbflqyzrkmbkse { get; set; }
    }
}
