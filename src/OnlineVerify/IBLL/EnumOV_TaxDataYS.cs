/*
 * Names use mixed casing, such as ADD, DEL and UPD beside UpdateData; values count from 0 in
 * declaration order, so only members added at the end keep every existing number.
 */
namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// OV_TaxDataYS的WCF服务操作名
    /// </summary>
    public enum EnumOV_TaxDataYS
    {
        ADD,
        DEL,
        DtelsaVanTVerifiedData,
        FileName,
        GetCount,
        GetDetail,
        GetDmHm,
        GetModel,
        GetModelList,
        GetOwnerCount,
        GetRecordCount,
        GetStaticList,
        GetTXWJ,
        GetTaxDatapcMax,
        GetTransInvoiceRZJG,
        GetTransInvoiceRZJGData,
        GetUName,
        ReturnCount,
        ReturnNSR,
        ReturnVerifyData,
        UPD,
        UpdateData,
        UpdateJESE,
        UpdateMW,
        UpdateThirteenModifyData,
        UpdateTransInvoiceRZJGData,
        AddTran,
        DeleteTran
    }
}
