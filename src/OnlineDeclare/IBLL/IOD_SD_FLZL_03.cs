/*
 * Declares the data operations for OD_SD_FLZL_03 rows, keyed by BXH and LC. Implementers supply
 * the behaviour.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    public interface IOD_SD_FLZL_03
    {
        /// <summary>
        /// 删除
        /// </summary>
        /// <returns>返回true表示成功删除，false表示删除失败。</returns>
        bool Delete(Int32 BXH);

        /// <summary>
        /// 通过BXH、LC取得单个对象实体。
        /// </summary>
        /// <returns>返回实体</returns>
        OD_SD_FLZL_03 GetModel(Int32 BXH, Int32 LC);

        /// <summary>
        /// The filter is a free-form string, so the caller's text alone decides which rows come
        /// back.
        /// </summary>
        List<OD_SD_FLZL_03> GetModelList(string strWhere);
        /// <summary>
        /// Takes one BXH together with a list of rows and answers with one bool.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_SD_FLZL_03> lst);
    }
}
