namespace Pelbevio.eTax.TaxProfessionService.Model
{
    /// <summary>
    /// Static fields are shared by the whole process; a value assigned anywhere is seen everywhere,
    /// and nothing here locks them.
    /// </summary>
    public static class ModelInfo
    {
        /// <summary>
        /// 卖方机构识别号
        /// </summary>
        public static string JGXH;
        /// <summary>
        /// 软件名字
        /// </summary>
        public static string SoftName = "系统提示:";

    }
}
