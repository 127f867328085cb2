/*
 * Builds the TS_SB_FSSRSB and TS_SB_FSSRSB_SY business objects, picking the implementation from
 * PublicInfo.DataSourceType each time a method is called. SQL Server yields a new instance, Oracle
 * yields null, and any other value throws.
 */
using System;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.BLLFactory
{
    public sealed partial class BLLInstance
    {
        /// <summary>
        /// 实例化TS_SB_FSSRSB
        /// </summary>
        public static ITS_SB_FSSRSB CreateTS_SB_FSSRSB()
        {
            // The setting is read on every call, so changing it affects the next object created.
            switch (PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.SQLSERVER:
                    return new eTax.TaxService.BLL.TS_SB_FSSRSB();
                case Common.Model.EnumDataSourceType.ORACLE:
                    return null; 
                default:
                    // The message appends the unrecognised value directly to the setting name,
                    // with no separator.
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        }  
        
        /// <summary>
        /// 实例化TS_SB_FSSRSB_SY
        /// </summary>
        public static ITS_SB_FSSRSB_SY CreateTS_SB_FSSRSB_SY()
        {
            switch (PublicInfo.DataSourceType)
            {
                case Common.Model.EnumDataSourceType.SQLSERVER:
                    return new eTax.TaxService.BLL.TS_SB_FSSRSB_SY();
                case Common.Model.EnumDataSourceType.ORACLE:
                    // As in the method above, callers get null here and must check before use.
                    return null;
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
            }
        } 
    }
}
