/*
 * Its one member equals EnumTS_SB_SZLB.WHSYJSF, so both compare equal.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报锁定用的税种类别：文化事业建设费表的申报在申报信息中记为文化事业建设费类别
    /// </summary>
    public enum EnumTS_SB_ModuleCol
    {
        QY_AYLRBBSPK = EnumTS_SB_SZLB.WHSYJSF
    }
}
