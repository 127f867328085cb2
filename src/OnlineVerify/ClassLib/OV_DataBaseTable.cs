/*
 * Names the database tables by value. The aliases reuse OV_TaxDataZZ (0) and OV_TaxDataYS (1).
 */
using System.Data.SqlClient;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public enum OV_DataBaseTable
    {
        OV_TaxDataZZ,
        OV_TaxDataYS,
        OV_Parameter,
        OV_Question,
        OV_FileManager,
        OV_GoodsDataZZ,
        InvoiceInfoZZ_InitData = OV_TaxDataZZ, InvoiceGoodsTable_InitData = OV_TaxDataZZ, Ov_TaxDataYsTable = OV_TaxDataYS, PPZJ = OV_TaxDataYS
    }
}
