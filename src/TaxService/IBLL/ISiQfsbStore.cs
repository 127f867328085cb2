using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 欠费报文
    /// </summary>
    public interface ITS_SI_QFSB
    {
        /// <summary>
        /// 删除一批数据
        /// </summary>
        bool Delete(int BXH, int LC);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_SI_QFSB GetModel(int BXH,int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_SI_QFSB> GetModelList(string strWhere);
        
        /// <summary>
        /// Replaces all rows under inBXH with lst in one transaction, so a failed insert keeps the
        /// old rows. Delete, unlike this, removes one BXH and LC pair.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SI_QFSB> lst);
    }
}
