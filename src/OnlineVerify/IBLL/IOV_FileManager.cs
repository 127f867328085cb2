/*
 * Declares the OV_FileManager operations, keyed by FileName for single records, with list forms
 * for adding models and deleting names. frmOV_ZZ_Recover treats a null from GetModel as no record
 * and calls Delete after restoring a package.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// 接口层OV_FileManager
    /// </summary>
    public interface IOV_FileManager
    {
        bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model);
        bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model);
        bool Delete(string FileName);
        Pelbevio.eTax.OnlineVerify.Model.OV_FileManager GetModel(string FileName);
        List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager> GetModelList(string strWhere);
        bool AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager> inList);
        bool DeleteTran(List<string> inList);
    }
}
