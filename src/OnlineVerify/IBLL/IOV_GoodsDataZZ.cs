/*
 * Declares the OV_GoodsDataZZ operations: single Add, GetModelList by a where string, and
 * DeleteGoods and GetGoodsCount keyed by an SY value. GetAddList maps a model list to string and
 * object pairs.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// 接口层OV_GoodsDataZZ
    /// </summary>
    public interface IOV_GoodsDataZZ
    {
        bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ model);
        List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> GetModelList(string strWhere);
        bool DeleteGoods(string strSY);
        DataSet GetGoodsCount(string strSY);
        List<KeyValuePair<string, object>> GetAddList(List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> inList);
        bool DeleteTran(List<string> inList);
    }
}
