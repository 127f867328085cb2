/*
 * Declares operations on TS_SB_FSSRSB_SY records. Single reads need the BXH and LC pair, whereas
 * Delete and DeleteAddTran take only BXH, with the batch passed as a list.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_SB_FSSRSB_SY
	/// </summary>
	public interface ITS_SB_FSSRSB_SY
	{
        #region  BasicMethod


        bool Delete(int BXH);


        TS_SB_FSSRSB_SY GetModel(int BXH, int LC);

        List<TS_SB_FSSRSB_SY> GetModelList(string strWhere);
        //依据BXH修改对应行号数据的一些信息
        bool DeleteAddTran(int inBXH, List<TS_SB_FSSRSB_SY> lst);
        #endregion  BasicMethod
    }
}
