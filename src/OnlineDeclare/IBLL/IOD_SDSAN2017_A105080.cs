using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 资产损失税前扣除及纳税调整明细表接口
	/// </summary>
	public interface IOD_SDSAN2017_A105080
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_SDSAN2017_A105080 GetModel(int BXH,int LC);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_SDSAN2017_A105080> GetModelList(string strWhere);
		/// <summary>
		/// 删除然后在添加
		/// </summary>
		bool DeleteAddTran(int inBXH,List<OD_SDSAN2017_A105080> lst);
	}
}
