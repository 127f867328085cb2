using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 接口
	/// </summary>
	public interface IOD_SB_Confg
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
        bool Add(OD_SB_Confg config);
		/// <summary>
		/// 删除一条数据
		/// </summary>
        bool Delete(string NSRSBH, string Name);
		/// <summary>
		/// 更新一条数据
		/// </summary>
        bool Update(OD_SB_Confg config);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        OD_SB_Confg GetModel(string NSRSBH,string Name);
		/// <summary>
		/// 获得数据列表
		/// </summary>
        List<OD_SB_Confg> GetModelList(string strWhere);
        /// <summary>
        /// 删除然后在添加
        /// </summary>
        bool DeleteAddTran(OD_SB_Confg model);
        /// <summary>
        /// 删除然后在添加
        /// </summary>
        void TranDeleteAdd(List<OD_SB_Confg> lstConfig);
	}
}
