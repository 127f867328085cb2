namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// This type is not marked [Serializable] and uses public fields, unlike the other models. The
    /// binary formatter rejects it, while reflection-based mappers see the fields but not
    /// properties.
    /// </summary>
    public class JYBFZSZZSLX
    {
        /// <summary>
        /// JYBFZSZZSLX_DM 
        /// </summary>
        public string JYBFZSZZSLX_DM = string.Empty;
        /// <summary>
        /// XYBZ
        /// </summary>
        public string XYBZ = string.Empty;
        /// <summary>
        /// ZCYXQQ
        /// </summary>
        public string ZCYXQQ = string.Empty;
        /// <summary>
        /// ZCYXQZ
        /// </summary>
        public string ZCYXQZ = string.Empty;
        /// <summary>
        /// YXBZ
        /// </summary>
        public string YXBZ = string.Empty;
        /// <summary>
        /// SJJYBFZSZZSLX_DM
        /// </summary>
        public string SJJYBFZSZZSLX_DM = string.Empty;
        /// <summary>
        /// JYBFZSZZSLXMC
        /// </summary>
        public string JYBFZSZZSLXMC = string.Empty;
        /// <summary>
        /// QX
        /// </summary>
        public string QX = string.Empty;
    }
}
