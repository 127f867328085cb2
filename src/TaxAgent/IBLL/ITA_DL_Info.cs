/*
 * Declares the business-layer operations on TA_DL_Info records: add, update, delete, fetch by ID,
 * list by a filter string, and TA_Init.
 */
using System;
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxAgent.IBLL
{
	/// <summary>
	/// 接口层TA_DL_Info
	/// </summary>
	public interface ITA_DL_Info
	{
		bool Add(Pelbevio.eTax.TaxAgent.Model.TA_DL_Info model);
		bool Update(Pelbevio.eTax.TaxAgent.Model.TA_DL_Info model);
		bool Delete(string ID);
		Pelbevio.eTax.TaxAgent.Model.TA_DL_Info GetModel(string ID);
		List<Pelbevio.eTax.TaxAgent.Model.TA_DL_Info> GetModelList(string strWhere);
		bool TA_Init();
	}
}
