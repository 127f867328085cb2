/*
 * Picks the temporary-invoice business object from the data source type set in PublicInfo, so
 * callers depend only on the IFP_Info interface.
 */
using System;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Fpyy.IBLL;
using Pelbevio.eTax.Fpyy.BLL;

namespace Pelbevio.eTax.Fpyy.BLLFactory
{
    /// <summary>
    /// 数据源实例化工厂类
    /// </summary>
    public sealed class BLLInstance
    {
        
        /// <summary>
        /// 临时发票Bll
        /// </summary>
        public static IFP_Info CreateFP_Info()
        {
            if (PublicInfo.DataSourceType == EnumDataSourceType.SQLSERVER)
            {
                return new FP_Info();
            }
            else
            {
                // Any other data source type fails here, with its name appended to the message.
                throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    }
}
