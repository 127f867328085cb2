/*
 * Declares one lookup returning the OD_BB_TBSM record for a given BDH.
 */
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_BB_TBSM
	/// </summary>
	public interface IOD_BB_TBSM
	{
		Pelbevio.eTax.OnlineDeclare.Model.OD_BB_TBSM GetModel(int BDH);
	}
}
