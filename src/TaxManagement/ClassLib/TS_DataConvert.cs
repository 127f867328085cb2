using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 数据处理（与 OD_DataConvert 相同）
    /// </summary>
    public class TS_DataConvert : OD_DataConvert
    {
    }
}
