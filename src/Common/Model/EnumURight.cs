namespace Pelbevio.eTax.Common.Model
{
    /// <summary>
    /// Stored as a 64-bit mask. Rights are combined with | and tested with &amp;. The chk members
    /// reuse the bits of YYDJAP through SYWH and DALNEREN, so a test for one also matches its twin.
    /// Sys_User uses bit 29, which is 0x20000000; ModifyTaxInfo (用户管理 in the settings tree) shares it.
    /// </summary>
    public enum EnumURight : long {
        OnlineDeclare = 0x1L,
        OnlineVerify = 0x2L,
        OnlineInvoice = 0x4L,
        TaxDisc = 0x8L,
        RiskAnalysis = 0x10L,
        FinanceExchange = 0x20L,
        ElecDocument = 0x40L,
        KeyTax = 0x80L,
        LawRule = 0x100L,
        TaxAgent = 0x200L,
        TeamWork = 0x400L,
        TeamSetting = 0x800L,
        YYDJAP = 0x1000L,
        NSXY = 0x2000L,
        SSZYFWGL = 0x4000L,
        FLZZYJJSX = 0x8000L,
        QT = 0x10000L,
        SYWH = 0x20000L,
        DALNEREN = 0x40000L,
        KQYSSSX = 0x80000L,
        Sys_User = 0x20000000L,
        ModifyTaxInfo = 0x20000000L,

        chkbszm = 0x1000L,
        chkxxcx = 0x2000L,
        chksbjs = 0x4000L,
        chkfpyy = 0x8000L,
        chkssbl = 0x10000L,
        chkznhd = 0x20000L,
        chkfkja = 0x40000L
    };
}
