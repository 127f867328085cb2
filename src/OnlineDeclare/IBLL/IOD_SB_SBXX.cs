using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// 申报信息主表
	/// </summary>
	public interface IOD_SB_SBXX
	{
		/// <summary>
		/// 增加一条数据
		/// </summary>
        long Add(OD_SB_SBXX obj);
		/// <summary>
		/// 删除一条数据
		/// </summary>
        bool Delete(long BXH);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(OD_SB_SBXX sbxx);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        OD_SB_SBXX GetModel(string NSRSBH, string SZLB, string SSSQ);
        /// <summary>
        /// 通过缴款书流水号得到一个对象实体
        /// </summary>
        OD_SB_SBXX GetModelQJLSH(string BXH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
        List<OD_SB_SBXX> GetModelList(string strWhere);
        /// <summary>
        /// 通过此税期的申报数据
        /// </summary>
        DataSet GetDataSetByBxxLst(string Nsrsbh, List<OD_BB_BXX> bmclst, string SSSQ);
	}
}
