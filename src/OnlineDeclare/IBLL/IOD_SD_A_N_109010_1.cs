/*
 * Declares the operations for OD_SD_A_N_109010_1 rows alone, keyed by BXH and LC. This is the
 * first of the two row types that IOD_SD_A_N_109010 also accepts together in one call.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.IBLL
{
    public interface IOD_SD_A_N_109010_1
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
        /// <returns>OD_SD_A_N_109010_1类型的对象实体</returns>
        OD_SD_A_N_109010_1 GetModel(Int32 BXH, Int32 LC);

        /// <summary>
        /// The filter is a free-form string chosen by the caller.
        /// </summary>
        List<OD_SD_A_N_109010_1> GetModelList(string strWhere);
        /// <summary>
        /// Takes this row type only, whereas the IOD_SD_A_N_109010 call takes both lists at once.
        /// </summary>
        bool DeleteAddTran(int inBXH, List<OD_SD_A_N_109010_1> lst);
    }
}
