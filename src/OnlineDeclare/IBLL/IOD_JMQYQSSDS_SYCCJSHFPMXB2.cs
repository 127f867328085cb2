using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 金额单位：元(列至角分)。输入常驻机构计算回分配表2接口
	/// </summary>
	public interface IOD_JMQYQSSDS_SYCCJSHFPMXB2
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_JMQYQSSDS_SYCCJSHFPMXB2 GetModel(int BXH,int LC);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		List<OD_JMQYQSSDS_SYCCJSHFPMXB2> GetModelList(string strWhere);
		/// <summary>
		/// 删除然后在添加
		/// </summary>
		bool DeleteAddTran(int inBXH,List<OD_JMQYQSSDS_SYCCJSHFPMXB2> lst);
	}
}
