namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 公共静态类
    /// </summary>
    public static class PublicModel
    {
        /// <summary>
        /// 税务事项
        /// </summary>
        public static string sxsxdm;

        /// <summary>
        /// 税务事项名称
        /// </summary>
        public static string swsxmc;

        /// <summary>
        /// 登陆地址
        /// </summary>
        public static string path;

        /// <summary>
        /// 是否是外网
        /// </summary>
        public static bool port;

        /// <summary>
        /// 查询凭证服务地址
        /// </summary>
        public static string Url;
    }
}
