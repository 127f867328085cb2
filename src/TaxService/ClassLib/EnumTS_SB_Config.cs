/*
 * Maps fixed integer codes, most of them explicit and non-consecutive, to named configuration
 * members, so that a stored number always converts back to the same member.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    public enum EnumTS_SB_Config
    {
        /// <summary>
        /// Takes the implicit value 0, so it is also what an unassigned field of this enum type
        /// holds.
        /// </summary>
        Ygz_IfCa,
        TS_SB_ParamSync = 3,
        TS_Comp_HZDJRQ = 991001,
        SD_ND_Gdzc_Kxhydm = 15112501,
        SD_ND_Gdzc_Xwqylx = 15112502,
        SD_YJ_Gdzc_Kxhydm = 15112401,
        SD_YJ_Gdzc_Xwqylx = 15112402,
        SDSYJAQYLX = 991002,
        TS_SD_A_YJ_QYLX = 991003,
        S_2018_QYLX = 991004,
        SFZZSFBCZ = 15012002,
        DLHSFZJG_WZCZB = 15012003,
        ZZ_FB1_SFSH = 2,
        ZZ_ZB_YZL = 1,
        企业信息 = 991005
    }
}
