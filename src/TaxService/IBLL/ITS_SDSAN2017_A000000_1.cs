/*
 * Declares operations on TS_SDSAN2017_A000000_1 rows. GetModel reads one row by the BXH and LC
 * pair, while Delete and DeleteAddTran act by BXH alone.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_SDSAN2017_A000000_1
	/// </summary>
	public interface ITS_SDSAN2017_A000000_1
	{
        bool Delete(int BXH);

        TS_SDSAN2017_A000000_1 GetModel(int BXH, int LC);


        List<TS_SDSAN2017_A000000_1> GetModelList(string strWhere);
        //依据BXH修改对应行号数据的一些信息
        bool DeleteAddTran(int inBXH, List<TS_SDSAN2017_A000000_1> lst);
    }
}
