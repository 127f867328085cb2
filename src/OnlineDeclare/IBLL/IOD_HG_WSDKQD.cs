using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 海关代扣清单接口
	/// </summary>
	public interface IOD_HG_WSDKQD
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_HG_WSDKQD GetModel(int BXH,int LC);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_HG_WSDKQD> GetModelList(string strWhere);
		/// <summary>
		/// 删除然后在添加
		/// </summary>
		bool DeleteAddTran(int inBXH,List<OD_HG_WSDKQD> lst);
		
		#region  ExtensionMethod
		/// <summary>
		/// 删除然后在添加
		/// </summary>
		bool DeleteAddTranzt(int zt);

		#endregion
	}
}
