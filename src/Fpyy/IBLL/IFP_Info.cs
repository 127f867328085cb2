/*
 * Declares add, update, delete and lookup of FP_Info records, keyed by a string ID or filtered by
 * a where-clause string.
 */
using System;
using System.Collections.Generic;

namespace Pelbevio.eTax.Fpyy.IBLL
{
	/// <summary>
	/// 接口层FP_Info
	/// </summary>
	public interface IFP_Info
	{
		bool Add(Pelbevio.eTax.Dalneren.Model.FP_Info model);
		bool Update(Pelbevio.eTax.Dalneren.Model.FP_Info model);
		bool Delete(string ID);
		Pelbevio.eTax.Dalneren.Model.FP_Info GetModel(string ID);
		List<Pelbevio.eTax.Dalneren.Model.FP_Info> GetModelList(string strWhere);
	}
}
