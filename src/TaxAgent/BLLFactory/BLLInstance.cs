/*
 * Returns a new ITA_DL_Info object, choosing between the BLLWCF and BLL implementations by the
 * shared PublicInfo.DataSourceType setting.
 */
using System;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxAgent.IBLL;

namespace Pelbevio.eTax.TaxAgent.BLLFactory
{
/// <summary>
/// 工厂类。
/// </summary>
public sealed class BLLInstance
{
#region ITA_DL_Info
    /// <summary>
    /// 创建BLL实例。
    /// </summary>
    public static ITA_DL_Info CreateTA_DL_Info()
    {
        // The setting is read on every call, so changing it affects later calls but not objects
        // already returned.
        switch (PublicInfo.DataSourceType)
        {
            case EnumDataSourceType.WCF:
                return new Pelbevio.eTax.TaxAgent.BLLWCF.TA_DL_Info();

            case EnumDataSourceType.Local:
                return new Pelbevio.eTax.TaxAgent.BLL.TA_DL_Info();

            default:
                // Any other value throws, with that value appended to the message.
                throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType);
        }
    }
#endregion
}
}
