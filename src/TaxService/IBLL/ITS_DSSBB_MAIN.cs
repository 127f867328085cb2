/*
 * Declares the fullest set here for TS_DSSBB_MAIN: add, update, lookup by BXH and LC, a filtered
 * list, two deletes, and DeleteAddTran keyed by inBXH that accepts any IList.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	public interface ITS_DSSBB_MAIN
	{
		bool Add(Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN model);

		/// <summary>
		/// Takes BXH alone, beside the overload that adds LC to match the GetModel key.
		/// </summary>
		bool Delete(int BXH);
		bool Delete(int BXH ,int LC);

		bool Update(Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN model);

		Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN GetModel(int BXH,int LC);

		List<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> GetModelList(string strWhere);
        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(int inBXH, IList<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> lst);
	}
}
