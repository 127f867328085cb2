namespace Pelbevio.eTax.TaxProfessionService.Model
{
    /// <summary>
    /// 个人协议终止
    /// </summary>
    public class EndXY
    {
        /// <summary>
        /// All three values are plain strings, and no date format or code check is applied here.
        /// </summary>
        public string zzrq { get; set; } //终止日期
        public string xyzxqk { get; set; }//协议执行情况
        public string zzyy { get; set; } //终止原因
    }
}
