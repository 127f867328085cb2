using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 企业所得税年度纳税申报表(B类, 2017年版)附报事项说明及资料-本年累计金额
    /// </summary>
    public interface ITS_SD_YJ_FB1Bzs
    {
        /// <summary>
        /// 删除一批数据
        /// </summary>
        bool Delete(int BXH);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_SD_YJ_FB1Bzs GetModel(int BXH,int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_SD_YJ_FB1Bzs> GetModelList(string strWhere);
        
        /// <summary>
        /// Replaces all rows stored under inBXH with lst. The delete and the inserts run in one
        /// transaction, so a failed insert keeps the old rows. An empty lst only clears them.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_YJ_FB1Bzs> lst);
    }
}
