/*
 * Declares the business-layer operations for TS_HBS_10121025 records, addressed by the integer
 * pair BXH and LC. Reads return models or lists, and writes report success as a bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
    /// <summary>
    /// 接口层TS_HBS_10121025
    /// </summary>
	public interface ITS_HBS_10121025
	{
        bool Delete(int BXH, int LC);
        
        TS_HBS_10121025 GetModel(int BXH, int LC);

        List<TS_HBS_10121025> GetModelList(string strWhere);
        //依据BXH修改对应行号数据的一些信息
        bool DeleteAddTran(int inBXH, List<TS_HBS_10121025> lst);
    }
}
