namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 报文压缩编码(UTF-8 → gzip → base64)，与Dalneren.ClassLib.SB_CompressStr同一实现
    /// </summary>
    public static class SB_CompressStr
    {
        /// <summary>
        /// 压缩编码
        /// </summary>
        public static string Compress(string value)
        {
            return Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr.Compress(value);
        }
    }
}
