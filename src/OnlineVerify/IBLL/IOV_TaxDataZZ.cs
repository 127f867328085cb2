/*
 * Declares the operations on OV_TaxDataZZ records: single and batch writes, existence checks,
 * field-level updates, queries by filter string, totals and pass counts keyed by an FN string, and
 * NewSave, which takes invoice rows together with OV_GoodsDataZZ rows. UpdateRZJG is the one
 * member that takes TaxDataZZ, whose fields are all strings or string lists, rather than the typed
 * model.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineVerify.Model;

namespace Pelbevio.eTax.OnlineVerify.IBLL
{
    /// <summary>
    /// 接口层OV_TaxDataZZ
    /// </summary>
    public interface IOV_TaxDataZZ
    {
        bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ model);
        bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ model);
        Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ GetModel(string SY);
        bool AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> inList);
        bool Delete(string SY);
        /// <summary>
        /// Named DeleTran here, unlike DeleteTran on IOV_TaxDataYS, and it returns bool where that
        /// one returns void, so caller code does not carry over between the two contracts
        /// unchanged.
        /// </summary>
        bool DeleTran(List<string> inList);
        bool Exists(string SY);
        List<KeyValuePair<string, object>> GetAddList(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> inList);
        DataSet GetCount(string strFilter);
        List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> GetDetailList(string strFilter, int n);
        DataSet GetDmHm(string strWhere);
        DataSet GetOwnerCount(string strFilter, string strChildFilter);
        int GetRecordCount(string strWhere);
        List<OV_TW_StatcModel> GetStaticList(string strWhere);
        int GetTaxDatapcMax();
        List<SumOV_TaxDataZZ> GetTotalList(string FN);
        string QueryTXWJ(string strSY);
        bool RecoverPackage(string FileName);
        bool RecoverPackage1(string FileName);
        DataSet ReturnCount(string strWhere);
        DataSet ReturnCZYAccordNSR(string strKey, string strText);
        List<string> ReturnNSR(string strText, string strNSR);
        DataSet ReturnVerifyData(string strText);
        bool UpdateData(string strWhere, int flag, string strSY);
        /// <summary>
        /// UpdateEight takes ten positional strings and UpdateTen eleven; they differ in shape
        /// (strMW and strJQBH in the first, strBN, strSN and strHS in the second), so check each
        /// argument's position when calling.
        /// </summary>
        bool UpdateEight(string strDM, string strHM, string strJE, string strSE, string strKPRQ, string strMW, string strXF, string strGF, string strSY, string strJQBH);
        bool UpdateTen(string strDM, string strHM, string strJE, string strSE, string strKPRQ, string strXF, string strGF, string strBN, string strSN, string strSY, string strHS);
        bool UpdateJESE(string strJE, string strSE, string strSY);
        bool UpdateRZJG(List<TaxDataZZ> data);
        List<int> GetPassCount(string FN);
        List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> GetModelList(string strWhere);
        bool NewSave(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> lstTaxData, List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> lstGoodsData);
    }
}
