using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 数据访问接口。
	/// </summary>
	public interface IOD_SB_Kkxx
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(OD_SB_Kkxx obj);
		/// <summary>
		/// 删除一条数据
		/// </summary>
        bool Delete(string NSRSBH, string dzsphm);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(OD_SB_Kkxx sbxx);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        OD_SB_Kkxx GetModel(string NSRSBH, string dzsphm);
		/// <summary>
		/// 获得数据列表
		/// </summary>
        List<OD_SB_Kkxx> GetModelList(string strWhere);
	}
}
