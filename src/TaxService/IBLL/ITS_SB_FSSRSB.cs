/*
 * Contract for TS_SB_FSSRSB records. GetModel needs both BXH and LC, while Delete and
 * DeleteAddTran are addressed by BXH alone.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_SB_FSSRSB
	/// </summary>
	public interface ITS_SB_FSSRSB
	{

        bool Delete(int BXH);

        TS_SB_FSSRSB GetModel(int BXH, int LC);


        List<TS_SB_FSSRSB> GetModelList(string strWhere);
        //依据BXH修改对应行号数据的一些信息
        bool DeleteAddTran(int inBXH, List<TS_SB_FSSRSB> lst);
    }
}
