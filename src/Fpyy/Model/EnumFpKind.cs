namespace Pelbevio.eTax.Fpyy.Model
{
    /// <summary>
    /// 代开发票种类
    /// </summary>
    public enum EnumFpKind
    {
        /// <summary>
        /// 增值税专用发票
        /// </summary>
        ZZSZYFP,
        /// <summary>
        /// 增值税普通发票
        /// </summary>
        zzsfp,
        /// <summary>
        /// 普通发票
        /// </summary>
        ptfp
    }
}
