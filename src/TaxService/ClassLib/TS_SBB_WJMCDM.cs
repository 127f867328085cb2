/*
 * The values are the stored table identifiers, so changing a value breaks access to data saved
 * under it, while renaming a member does not.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 营业税申报表各附表的表号：附表一至六为20301001-20301006，附表七起为20302001起（营业税窗体按这些表号存取各表）
    /// </summary>
    public enum TS_SBB_WJMCDM
    {
        SBB_YYS_FB1 = 20301001,
        SBB_YYS_FB2 = 20301002,
        SBB_YYS_FB3 = 20301003,
        SBB_YYS_FB4 = 20301004,
        SBB_YYS_FB5 = 20301005,
        SBB_YYS_FB6 = 20301006,
        /// <summary>
        /// The second series starts here, so FBn for n of 7 or more equals 20302000 + (n - 6). For
        /// example, FB19 = 20302013.
        /// </summary>
        SBB_YYS_FB7 = 20302001,
        SBB_YYS_FB8 = 20302002,
        SBB_YYS_FB9 = 20302003,
        SBB_YYS_FB10 = 20302004,
        SBB_YYS_FB11 = 20302005,
        SBB_YYS_FB12 = 20302006,
        SBB_YYS_FB13 = 20302007,
        SBB_YYS_FB14 = 20302008,
        SBB_YYS_FB15 = 20302009,
        SBB_YYS_FB16 = 20302010,
        SBB_YYS_FB17 = 20302011,
        SBB_YYS_FB18 = 20302012,
        SBB_YYS_FB19 = 20302013
    }
}
