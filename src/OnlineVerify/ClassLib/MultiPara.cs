namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 日期范围参数：Check 为 true 时按开票日期，否则按录入日期
    /// </summary>
    public class MultiPara
    {
        public string Begin { get; set; }
        public string End { get; set; }
        public bool Check { get; set; }
    }
}
