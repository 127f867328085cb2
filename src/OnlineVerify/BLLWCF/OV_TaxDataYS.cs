/*
 * Acts as the client-side business layer for collected tax data, sending its operations to a
 * remote WCF service rather than handling them locally. Each remote method creates an
 * OV_TaxDataYSWCFClient, adds its arguments one by one to a List<object>, converts it to an array,
 * calls ExecOpr with a code from EnumOV_TaxDataYS, then closes the client. If the returned WcfMsg
 * has Flag set, Value holds JSON that ServiceStack.Text turns into the declared return type.
 * Otherwise Value becomes the message of a thrown DataException. Methods share no state, and the
 * three list-based members make no remote call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.Model;
using ServiceStack.Text;
namespace Pelbevio.eTax.OnlineVerify.BLLWCF
{
    /// <summary>
    /// Implements IOV_TaxDataYS with no fields, so methods can be called in any order and nothing
    /// carries over from one call to the next.
    /// </summary>
    public class OV_TaxDataYS : IOV_TaxDataYS
    {
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public new bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model)
        {
            try
            {
                // Every method builds its own client and closes it within the same call, so no
                // channel is shared between methods or between concurrent callers of one instance.
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(model);
                // WcfMsg carries the OV_TaxDataYSWCF prefix because that proxy namespace is not
                // imported in this file; the model goes in as the only array element, at index 0.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.ADD, msg.ToArray());
                client.Close();
                // With Flag true, Value is JSON text, so a reply of true deserializes to the bool
                // true. With Flag false, Value is taken as the service's error text and raised as
                // a DataException, so a caller never gets false for a failed request.
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                // Rethrows whatever was caught, so the caller receives the DataException raised
                // above as well as any exception coming from the proxy call or from the JSON
                // parse.
                throw ex;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public new bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS model)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(model);
                // Same packing as Add, with the model at index 0; only the UPD operation code
                // tells the service to update instead of insert.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.UPD, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public new bool Delete(string SY)
        {
            try
            {
                // Every remote method repeats this same build, pack, call, close and check
                // sequence; none share a helper, so a change to the transport has to be made in
                // each method.
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                // The record to delete is named only by its SY string, sent as the single
                // argument.
                msg.Add(SY);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.DEL, msg.ToArray());
                client.Close();
                // A false Flag with a null Value still reaches the DataException constructor,
                // which then uses the framework's default message.
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public new Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS GetModel(string SY)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(SY);
                // On success Value is the JSON of one OV_TaxDataYS, rebuilt into a new
                // Model.OV_TaxDataYS object by ServiceStack.Text.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetModel, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 删除未校验通过的采集数据
        /// </summary>
        public new bool DeleteNOTVerifiedData(string strSY)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                // strSY is the single argument; the result is the service's bool for removing
                // collected data that did not pass verification.
                msg.Add(strSY);
                // The operation code is spelled DtelsaVanTVerifiedData in the enum and must match
                // that name as it stands.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.DtelsaVanTVerifiedData, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 得到数量
        /// </summary>
        public new DataSet GetCount(string strFilter)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strFilter);
                // strFilter is passed through as plain text, so any filtering it expresses happens
                // on the service side; the counts come back as JSON read into a DataSet.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetCount, msg.ToArray());
                client.Close();
                // The DataSet is rebuilt from the JSON text alone, so its tables and columns are
                // exactly what the service serialized.
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<DataSet>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询企业下面的数量
        /// </summary>
        public new DataSet GetOwnerCount(string strFilter, string strChildFilter)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                // The service receives the two filters by position: strFilter at index 0 and
                // strChildFilter at index 1, so these two Add calls must keep this order.
                msg.Add(strFilter);
                msg.Add(strChildFilter);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetOwnerCount, msg.ToArray());
                // The client is closed before Flag is checked, so it is released for both success
                // and failure replies.
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<DataSet>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 代码号码统计
        /// </summary>
        public new DataSet GetDmHm(string strWhere)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strWhere);
                // strWhere is sent unchanged; the code-and-number statistics arrive as a DataSet
                // parsed from the JSON in Value.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetDmHm, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<DataSet>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 得到发票明细
        /// </summary>
        public new DataSet GetDetail(string strFilter)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strFilter);
                // Invoice detail rows for strFilter are returned as a DataSet read from Value.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetDetail, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<DataSet>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获得统计数据
        /// </summary>
        public new List<OV_TW_StatcModel> GetStaticList(string strWhere)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strWhere);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetStaticList, msg.ToArray());
                client.Close();
                // The JSON array in Value is parsed straight into a List<OV_TW_StatcModel>, one
                // element per statistics entry the service sends.
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<List<OV_TW_StatcModel>>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 得到最大批次
        /// </summary>
        public new int GetTaxDatapcMax()
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                // No input is needed, so an empty array is sent. Value must be JSON for an int;
                // for example, the text 42 yields the highest batch number 42.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetTaxDatapcMax, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<int>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 转发票认证结果
        /// </summary>
        public new bool GetTransInvoiceRZJG(string strFilter, List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> tsDataArray)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strFilter);
                // The whole record list is added as a single element, so the array holds exactly
                // two items, [strFilter, tsDataArray]. With three records it is still two items,
                // not four, and the service has to unpack the list from index 1.
                msg.Add(tsDataArray);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetTransInvoiceRZJG, msg.ToArray());
                // Turning the list into a wire format is left to the proxy; this method only
                // places the list object in the array.
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取记录数
        /// </summary>
        public new int GetRecordCount(string strWhere)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strWhere);
                // The record count for strWhere comes back as JSON text for an int.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetRecordCount, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<int>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 转发票认证结果数据
        /// </summary>
        public new bool GetTransInvoiceRZJGData(string strFilter)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strFilter);
                // Only the filter is sent here, unlike GetTransInvoiceRZJG, which also ships a
                // list of records; the reply is a bool.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetTransInvoiceRZJGData, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 得到通行文件号
        /// </summary>
        public new string GetTXWJ(string strSY)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strSY);
                // Value is JSON for a string, so the quoted text is unwrapped into the plain file
                // number for strSY.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetTXWJ, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<string>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 用户名输入增加用户建议
        /// </summary>
        public new System.Collections.Generic.IList<string> GetUName(string NSR)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(NSR);
                // NSR is the only argument; the suggestions come back as an IList<string> parsed
                // from the JSON array in Value.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.GetUName, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<System.Collections.Generic.IList<string>>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 返回输入采集数据里面所包含的纳税人以及缴款书的纳税人
        /// </summary>
        public new List<string> ReturnNSR(string strText, string strNSR)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                // strText goes at index 0 and strNSR at index 1; the service returns the matching
                // taxpayers as a List<string>.
                msg.Add(strText);
                msg.Add(strNSR);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.ReturnNSR, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<List<string>>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Sends strText as the only argument to the ReturnVerifyData operation and returns the
        /// DataSet parsed from the reply; a failure reply raises DataException.
        /// </summary>
        public new DataSet ReturnVerifyData(string strText)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strText);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.ReturnVerifyData, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<DataSet>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends three arguments in the order [strWhere, jg, strSY]. The four-argument overload
        /// below uses the same UpdateData operation code, so only the length of the array differs
        /// between the two requests.
        /// </summary>
        public new bool UpdateData(string strWhere, string jg, string strSY)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strWhere);
                msg.Add(jg);
                msg.Add(strSY);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.UpdateData, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 更新校验结果
        /// </summary>
        public new bool UpdateData(string strWhere, string jg, string flag, string strSY)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strWhere);
                msg.Add(jg);
                // flag goes in at index 2, which moves strSY to index 3, so this array has four
                // items against three in the other overload.
                msg.Add(flag);
                msg.Add(strSY);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.UpdateData, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 修改金额和税额
        /// </summary>
        public new bool UpdateJESE(string strJE, string strSE, string strSY)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                // Amount, tax and record key go in that order: [strJE, strSE, strSY].
                msg.Add(strJE);
                msg.Add(strSE);
                msg.Add(strSY);
                // Amounts travel as strings, so any number formatting or parsing is left to the
                // service.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.UpdateJESE, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 更新密文
        /// </summary>
        public new bool UpdateMW(string strMW, string strSY)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                // strMW goes at index 0 and the record key strSY at index 1.
                msg.Add(strMW);
                msg.Add(strSY);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.UpdateMW, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 认证结果文件名称
        /// </summary>
        public new bool updateRZJGFileName(string filename, string strSY)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(filename);
                msg.Add(strSY);
                // This method sends the operation code FileName, not a code spelled like the
                // method name.
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.FileName, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 修订发票认证结果信息13位
        /// </summary>
        public new bool UpdateThirteenModifyData(string strJeNew, string strSeNew, string strFpDM, string strFpHM, string strFHRNSR, string strSHRNSR,
        string strKPRQ, string strMW, string strCYRNSR, string strSWJGDM, string strMCode, string strDWDWDM, string strSJSPFNSR, string strSL, string strSY)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                // Fifteen values are added in exactly the parameter order, from strJeNew at index
                // 0 to strSY at index 14. Inserting or reordering one value shifts every later
                // position the service reads.
                msg.Add(strJeNew);
                msg.Add(strSeNew);
                msg.Add(strFpDM);
                msg.Add(strFpHM);
                msg.Add(strFHRNSR);
                msg.Add(strSHRNSR);
                msg.Add(strKPRQ);
                msg.Add(strMW);
                msg.Add(strCYRNSR);
                msg.Add(strSWJGDM);
                msg.Add(strMCode);
                msg.Add(strDWDWDM);
                msg.Add(strSJSPFNSR);
                msg.Add(strSL);
                msg.Add(strSY);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.UpdateThirteenModifyData, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 修改转发票认证结果信息
        /// </summary>
        public new bool UpdateTransInvoiceRZJGData(string strFilter, string jg, string rq, string rjsm)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                // Four items are sent in this order: [strFilter, jg, rq, rjsm].
                msg.Add(strFilter);
                msg.Add(jg);
                msg.Add(rq);
                msg.Add(rjsm);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.UpdateTransInvoiceRZJGData, msg.ToArray());
                // Close then check, as elsewhere; jg, rq and rjsm are passed as raw strings with
                // no conversion on this side.
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<bool>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// strWhere is the only argument sent to ReturnCount; the counts come back as a DataSet
        /// parsed from Value.
        /// </summary>
        public new DataSet ReturnCount(string strWhere)
        {
            try
            {
                OV_TaxDataYSWCF.OV_TaxDataYSWCFClient client = new OV_TaxDataYSWCF.OV_TaxDataYSWCFClient();
                List<object> msg = new List<object>();
                msg.Add(strWhere);
                OV_TaxDataYSWCF.WcfMsg m = client.ExecOpr(EnumOV_TaxDataYS.ReturnCount, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<DataSet>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion  BasicMethod

        /// <summary>
        /// Not offered through this proxy: it throws NotSupportedException at once and never
        /// contacts the service.
        /// </summary>
        public new List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> GetModelList(string strFilter)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Like GetModelList, this throws NotSupportedException, and the list is never sent.
        /// </summary>
        public new void AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataYS> lst)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException immediately; the SY list is not sent.
        /// </summary>
        public new void DeleteTran(List<string> lstSY)
        {
            throw new NotSupportedException();
        }
    }
}
