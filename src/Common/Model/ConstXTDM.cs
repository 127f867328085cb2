namespace Pelbevio.eTax.Common.Model
{
    /// <summary>
    /// 系统代码
    /// </summary>
    public class ConstXTDM
    {
        /// <summary>
        /// Flag
        /// </summary> 
        public const string Boot = "00";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string OnlineDeclare = "01";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string OnlineVerify = "02";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string OnlineInvoice = "03";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string TaxDisc = "04";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string RiskAnalyse = "05";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string FinanceExchange = "06";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string ElectronicDocument = "07";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string KeyTax = "08";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string LawRule = "09";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string TaxAgent = "10";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string SystemSetting = "99";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string TeamWork = "81";

        /// <summary>
        /// Flag
        /// </summary> 
        public const string TeamSetting = "89";
    }
}
