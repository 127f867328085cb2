using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 财务信息利润表 
    /// </summary>
    public interface ITS_CW_DB_Lrb
    {
        /// <summary>
        /// Removes every row of this statement for form BXH, not a single row.
        /// </summary>
        bool Delete(int BXH);

        /// <summary>
        /// 得到一条数据
        /// </summary>
        TS_CW_DB_Lrb GetModel(int BXH, int LC);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        List<TS_CW_DB_Lrb> GetModelList(string strWhere);

        /// <summary>
		/// 事务删除添加
		/// </summary>
        bool DeleteAddTran(int inBXH, List<TS_CW_DB_Lrb> lst);
    }
}
