/*
 * Read-and-append contract for TS_SB_HKXX records: a filtered list read plus a batch AddTran, with
 * no per-record key or delete.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口抽象层:ITS_SB_HKXX
	/// </summary>
	public interface ITS_SB_HKXX
	{
        #region  BasicMethod
        List<TS_SB_HKXX> GetModelList(string strWhere);
        bool AddTran(List<TS_SB_HKXX> lst);
        #endregion  BasicMethod
    }
}
