/*
 * Each member is cast from the matching EnumTS_SB_BDH member, so both enums hold equal values. Any
 * change to those EnumTS_SB_BDH values changes these table numbers as well.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 事业单位财务报表（frmTS_CW_SY）的表号，与 EnumTS_SB_BDH 的 TS_CW_SY_* 同号（各名字取该表载入时所调用的方法对应的表）
    /// </summary>
    public enum BBBYBDH
    {
        CW_ZCFZB = (int)EnumTS_SB_BDH.TS_CW_SY_Zcfzb,
        CW_SYHDQIK = (int)EnumTS_SB_BDH.TS_CW_SY_Srzcb,
        CW_SYBXZCB = (int)EnumTS_SB_BDH.TS_CW_SY_Czbzsrzcb,
        CW_SYBIANZCB = (int)EnumTS_SB_BDH.TS_CW_SY_Srzcbnb,
        CWBB5 = (int)EnumTS_SB_BDH.TS_CW_SY_SJBG,
        CWBB6 = (int)EnumTS_SB_BDH.TS_CW_SY_KJFZ,
        CWBB7 = (int)EnumTS_SB_BDH.TS_CW_SY_FZZHZB_ZB,
        CWBB8 = (int)EnumTS_SB_BDH.TS_CW_SY_FZZHZB_FB
    }
}
