namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// SafeVerifyResult
    /// </summary>
    public class SafeVerifyResult
    {
        /// <summary>
        /// Message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Result
        /// </summary>
        public bool Result = false;
    }
}
