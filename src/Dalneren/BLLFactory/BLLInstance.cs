using System;
using Pelbevio.eTax.Dalneren.IBLL;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Dalneren.BLLFactory
{
    public  sealed  class BLLInstance
    {
        /// <summary>
        /// Returns a new FP_Info on every call; only the local database (DB) is supported.
        /// </summary>
        public static IFP_Info CreateFP_Info()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.DB:
                    return  new Pelbevio.eTax.Dalneren.BLL.FP_Info();
                  
                // MSSQL falls through to the default, so SQL Server fails the same way as any
                // unknown setting.
                case EnumDataSourceType.MSSQL:
                default:
                    throw  new Exception("Common.Model.PublicInfo.DataSourceType" +  PublicInfo.DataSourceType .ToString());
                      
            }
        }
    }
}
