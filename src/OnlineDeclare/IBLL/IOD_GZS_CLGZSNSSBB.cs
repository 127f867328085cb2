using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
	/// <summary>
	/// CLGZSNSSBB接口
	/// </summary>
	public interface IOD_GZS_CLGZSNSSBB
	{
		/// <summary>
		/// 删除
		/// </summary>
		bool Delete(int BXH);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		OD_GZS_CLGZSNSSBB GetModel(int BXH);
		/// <summary>
		/// 获得数据列表
		/// </summary>
        List<Model.OD_GZS_CLGZSNSSBB> GetModelList(string strWhere);
		/// <summary>
		/// 删除然后在添加
		/// </summary>
        bool DeleteAddTran(int inBXH, List<Model.OD_GZS_CLGZSNSSBB> lst);

        #region  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.OD_GZS_CLGZSNSSBB GetModel(int BXH, int LC);

        #endregion
	}
}
