/*
 * Includes the operations the forms call through CreateOV_TaxDataZZ, such as Add, UpdateEight,
 * UpdateTen, GetTotalList and RecoverPackage, while GetPackageName, which frmOV_ZZ_Recover calls
 * on the local BLL class, has no member. Values count from 0 in declaration order.
 */
namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// OV_TaxDataZZ的WCF服务操作名
    /// </summary>
    public enum EnumOV_TaxDataZZ
    {
        Add,
        AddTran,
        DeleTran,
        Delete,
        Exists,
        GetAddList,
        GetCount,
        GetDetailAll,
        GetDetailList,
        GetDmHm,
        GetModel,
        GetModelList,
        GetOwnerCount,
        GetPassCount,
        GetRecordCount,
        GetStaticList,
        GetTaxDatapcMax,
        GetTotalList,
        NewSave,
        QueryTXWJ,
        RecoverPackage,
        RecoverPackage1,
        ReturnCZYAccordNSR,
        ReturnCount,
        ReturnInValidData,
        ReturnNSR,
        ReturnVerifyData,
        Update,
        UpdateData,
        UpdateEight,
        UpdateJESE,
        UpdateRZJG,
        UpdateTen
    }
}
