using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口层OD_CW_FZ_Gdzcpl
	/// </summary>
	public interface IOD_CW_FZ_Gdzcpl
	{
		bool DeleteAddTran(int inBXH, List<OD_CW_FZ_Gdzcpl> lst);
		List<OD_CW_FZ_Gdzcpl> GetModelList(string strWhere);
	}
}
