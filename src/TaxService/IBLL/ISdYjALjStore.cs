using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口表 新版增加数据，  前端展示用  老版 使用json格式存于EJS_SD_YJA，   业  通过eDataSec 向前端传数据格式固定，因此将格式转换
    /// </summary>
    public interface ITS_SD_YJ_A_LJ
    {

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ GetModel(string DJXH,string LB,int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ> GetModelList(string strWhere);
        
        /// <summary>
        /// Keyed by DJXH, not BXH. Replaces every row for that DJXH with lst in one transaction, so
        /// a failed insert keeps the old rows. An empty lst only clears them.
        /// </summary>
        bool DeleteAddTran(string DJXH, List<Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ> lst);
    }
}
