/*
 * Single-record operations on TS_SB_JZSQ, each addressed by the string NSRSBH. There is no list
 * read or batch write here.
 */
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口抽象层:ITS_SB_JZSQ
	/// </summary>
	public interface ITS_SB_JZSQ
	{
		#region  BasicMethod

        bool Add(TS_SB_JZSQ model);

        bool Delete(string NSRSBH);

        TS_SB_JZSQ GetModel(string NSRSBH);

        bool Update(TS_SB_JZSQ model);

        #endregion  BasicMethod
    }
}
