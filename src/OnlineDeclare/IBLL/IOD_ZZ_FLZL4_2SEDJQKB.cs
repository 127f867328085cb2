/*
 * Declares the OD_ZZ_FLZL4_2SEDJQKB operations: GetModelList returns rows for a filter string, and
 * DeleteAddTran pairs an int with a list and returns bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_FLZL4_2SEDJQKB
	/// </summary>
	public interface IOD_ZZ_FLZL4_2SEDJQKB
	{
		List<OD_ZZ_FLZL4_2SEDJQKB> GetModelList(string strWhere);
		bool DeleteAddTran(int inBXH, List<OD_ZZ_FLZL4_2SEDJQKB> lst);
	}
}
