/*
 * Declares the operations on OV_TaxDataYS records: single-record writes and lookups keyed by one
 * string, batch add and delete through lists, field-level updates, and queries that take filter
 * strings and return models, DataSets, strings, counts or OV_TW_StatcModel rows. The contract
 * fixes only signatures and return types; the content each filter string must carry is decided by
 * the implementation.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// 接口层OV_TaxDataYS
    /// </summary>
    public interface IOV_TaxDataYS
    {
        bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model);
        bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model);
        bool Delete(string SY);
        Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS GetModel(string SY);
        bool DeleteNOTVerifiedData(string strSY);
        DataSet GetCount(string strFilter);
        DataSet GetOwnerCount(string strFilter, string strChildFilter);
        DataSet GetDmHm(string strWhere);
        List<OV_TW_StatcModel> GetStaticList(string strWhere);
        int GetTaxDatapcMax();
        bool GetTransInvoiceRZJG(string strFilter, List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> tsDataArray);
        int GetRecordCount(string strWhere);
        bool GetTransInvoiceRZJGData(string strFilter);
        string GetTXWJ(string strSY);
        IList<string> GetUName(string NSR);
        List<string> ReturnNSR(string strText, string strNSR);
        DataSet ReturnVerifyData(string strText);
        bool UpdateData(string strWhere, string jg, string strSY);
        /// <summary>
        /// Overloads the three-argument UpdateData with an extra string flag; the compiler picks
        /// the overload by argument count.
        /// </summary>
        bool UpdateData(string strWhere, string jg, string flag, string strSY);
        bool UpdateJESE(string strJE, string strSE, string strSY);
        bool UpdateMW(string strMW, string strSY);
        bool updateRZJGFileName(string filename, string strSY);
        /// <summary>
        /// Takes fifteen positional string parameters, so swapped arguments still compile; match
        /// each value to its parameter name when calling.
        /// </summary>
        bool UpdateThirteenModifyData(string strJeNew, string strSeNew, string strFpDM, string strFpHM, string strFHRNSR, string strSHRNSR, string strKPRQ, string strMW, string strCYRNSR, string strSWJGDM, string strMCode, string strDWDWDM, string strSJSPFNSR, string strSL, string strSY);
        bool UpdateTransInvoiceRZJGData(string strFilter, string jg, string rq, string rjsm);
        DataSet ReturnCount(string strWhere);
        List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> GetModelList(string strWhere);
        /// <summary>
        /// AddTran and DeleteTran return void, unlike the single-record Add and Delete, so any
        /// failure can reach the caller only as an exception.
        /// </summary>
        void AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> inList);
        void DeleteTran(List<string> inList);
    }
}
