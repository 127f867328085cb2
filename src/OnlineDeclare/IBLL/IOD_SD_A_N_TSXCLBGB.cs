/*
 * Declares the data operations for OD_SD_A_N_TSXCLBGB rows. They are keyed by BXH, and by BXH plus
 * LC when a single row is wanted. Implementers supply the behaviour.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    public interface IOD_SD_A_N_TSXCLBGB
    {
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="BXH">报告号</param>
        /// <returns>返回true表示成功删除，false表示删除失败。</returns>
        bool Delete(Int32 BXH);

        /// <summary>
        /// 通过BXH、LC取得单个对象实体。
        /// </summary>
        /// <param name="BXH">报告号</param>
        /// <param name="LC">列次</param>
        /// <returns>OD_SD_A_N_TSXCLBGB类型的对象实体</returns>
        OD_SD_A_N_TSXCLBGB GetModel(Int32 BXH, Int32 LC);

        /// <summary>
        /// The filter is a free-form string, so the caller's text alone decides which rows come
        /// back.
        /// </summary>
        List<OD_SD_A_N_TSXCLBGB> GetModelList(string strWhere);
        /// <summary>
        /// Takes one BXH together with a list of rows, and reports the outcome only as a bool.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_SD_A_N_TSXCLBGB> lst);
    }
}
