/*
 * Lists report form numbers (BDH) as enum values. FSSRSB_FSSRTYSBB, SYTBSYJS and YJTKFXZBJS share
 * the values of BDH1601, BDH1602 and BDH1603, so each pair compares equal.
 */
namespace Pelbevio.eTax.OnlineDeclare.BLLFactory
{
    /// <summary>
    /// 报表表单号(BDH)，与OD_BB_BXX、OD_BB_BSY中的BDH相同
    /// </summary>
    public enum EnumOD_BB_BDH
    {
        BDH109 = 109,
        BDH118 = 118,
        BDH802 = 802,
        BDH806 = 806,
        BDH807 = 807,
        BDH1601 = 1601,
        BDH1602 = 1602,
        BDH1603 = 1603,
        BDH70001 = 70001,
        BDH70002 = 70002,
        BDH70003 = 70003,
        FSSRSB_FSSRTYSBB = 1601,
        SYTBSYJS = 1602,
        YJTKFXZBJS = 1603
    }
}
