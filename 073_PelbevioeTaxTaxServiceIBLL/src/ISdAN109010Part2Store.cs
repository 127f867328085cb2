using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 个人股东减免税明细统计表_股份资料
    /// </summary>
    public interface ISdAN109010Part2Store
    {
        /// <summary>
        /// 删除一批数据
        /// </summary>
        bool Delete(int BXH);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.SdAN109010Part2Record GetModel(int BXH,int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.SdAN109010Part2Record> GetModelList(string strWhere);
        
        /// <summary>
        /// Replaces all rows stored under inBXH with lst. The delete and the inserts run in one
        /// transaction, so a failed insert keeps the old rows. An empty lst only clears them.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.SdAN109010Part2Record> lst);
    }
}
