using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_ZZ_GDZCB
	/// </summary>
	public interface IOD_ZZ_GDZCB
	{
		List<OD_ZZ_GDZCB> GetModelList(string strWhere);
		bool Delete(int BXH);
	}
}
