/*
 * Declares lookup of TS_HBS_10121006 records by BXH and LC, a filtered list query, two delete
 * overloads, and bulk replacement through DeleteAddTran keyed by inBXH.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口层TS_HBS_10121006
	/// </summary>
	public interface ITS_HBS_10121006
	{
		
		/// <summary>
		/// Takes BXH alone, unlike the overload below and GetModel, which both need LC as well.
		/// </summary>
		bool Delete(int BXH);

        bool Delete(int BXH, int LC);
		
		Pelbevio.eTax.TaxService.Model.TS_HBS_10121006 GetModel(int BXH,int LC);
		
		List<Pelbevio.eTax.TaxService.Model.TS_HBS_10121006> GetModelList(string strWhere);

        /// <summary>
        /// 先删除，在添加事物
        /// </summary>
        /// <param name="lst">要添加的对象列表</param>
        /// <returns>成功返回true,失败false</returns>
        bool DeleteAddTran(int inBXH, List<Pelbevio.eTax.TaxService.Model.TS_HBS_10121006> lst);
	}
}
