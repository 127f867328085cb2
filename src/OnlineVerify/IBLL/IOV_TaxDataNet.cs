/*
 * Declares the contract for adding, updating, existence-checking and counting OV_TaxDataNet
 * records; callers pass whole models to write and string filters to query, and get models, counts
 * or DataSets back.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// 接口层OV_TaxDataNet
    /// </summary>
    public interface IOV_TaxDataNet
    {
        bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model);
        bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model);
        bool Exists(string DM, string HM);
        List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet> GetModelList(string strWhere);
        DataSet GetOwnerCount(string strWhere);
        int GetRecordCount(string strWhere);
        DataSet GetUserCount(string strWhere);
    }
}
