/*
 * Declares operations on TS_SB_Confg records, which are keyed by the string pair DJXH and Name
 * rather than an integer pair. Each write takes one whole model and reports success as a bool.
 */
using System.Collections.Generic;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.IBLL
{
	/// <summary>
	/// 接口抽象层:ITS_SB_Confg
	/// </summary>
	public interface ITS_SB_Confg
	{
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(TS_SB_Confg config);

        bool Delete(string DJXH, string Name);

        bool Update(TS_SB_Confg config);


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TS_SB_Confg GetModel(string DJXH, string Name);

        List<TS_SB_Confg> GetModelList(string strWhere);

        bool DeleteAddTran(TS_SB_Confg model);

        /// <summary>
        /// Takes the same single model as DeleteAddTran, so any difference between the two lies in
        /// the implementation.
        /// </summary>
        bool DeleteAddTranWithNsrsbh(TS_SB_Confg model);
        #endregion  BasicMethod
    }
}
