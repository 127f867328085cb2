/*
 * Forwards each IOV_TaxDataZZ operation to a remote WCF service through one generic entry point,
 * so callers use plain method calls instead of messages. Every method builds a new
 * OV_TaxDataZZWCFClient, packs its arguments in parameter order into an object array, calls
 * ExecOpr with the matching EnumOV_TaxDataZZ member, and closes the client. The reply is a WcfMsg.
 * When Flag is true, Value is JSON text that ServiceStack's JsonSerializer turns into the method's
 * return type; when Flag is false, Value becomes the message of a thrown DataException. The
 * methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.Model;
using System.Data;
using ServiceStack.Text;
using Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataZZWCF;
using OV_TaxDataZZModel = Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ;

namespace Pelbevio.eTax.OnlineVerify.BLLWCF
{
    public partial class OV_TaxDataZZ : IOV_TaxDataZZ
    {
        #region 增删查改
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(OV_TaxDataZZModel model)
        {
            // Success and failure come back in the same WcfMsg shape, so the two outcomes mean
            // different things here. A returned false is the service's own decoded answer to the
            // operation. A DataException means Flag was false, and its message is the Value text
            // the service sent instead of a result.
            try
            {
                // A new client is created for every call and closed as soon as ExecOpr returns. No
                // channel is kept between calls, so two methods called one after another each open
                // their own.
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                // The whole model object is the only element of the array. The enum member passed
                // next tells ExecOpr which operation to run on it.
                v_mo.Add(model);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.Add, v_mo.ToArray());
                S_p.Close();
                // For a bool result, Value must hold JSON text such as true or false. For example,
                // Value "true" deserializes to true and is returned unchanged to the caller.
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(OV_TaxDataZZModel model)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(model);
                // The one-element payload is the same as in Add, and only the enum member differs.
                // Whatever separates an update from an insert is decided by the service, not by
                // this client.
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.Update, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public OV_TaxDataZZModel GetModel(string SY)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                // The SY key is sent as a plain string at index 0. GetModel, Delete and Exists all
                // use this one-string shape and differ only in the enum member and the result
                // type.
                v_mo.Add(SY);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetModel, v_mo.ToArray());
                S_p.Close();
                // Value is deserialized into a whole OV_TaxDataZZModel. ServiceStack matches JSON
                // field names to the model's property names, so only fields whose names match are
                // filled.
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<OV_TaxDataZZModel>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 批量插入数据
        /// </summary>
        public bool AddTran(List<OV_TaxDataZZModel> inList)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                // The list is added as one element, not spread out. ExecOpr receives a one-element
                // array whose single item is the entire list, so a batch of three models still
                // gives an array of length 1.
                v_mo.Add(inList);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.AddTran, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string SY)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                // A single key string at index 0 identifies the record to remove. A true or false
                // result is the decoded answer from the service.
                v_mo.Add(SY);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.Delete, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleTran(List<string> inList)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                // As in AddTran, the whole string list is one element of the payload, not one
                // element per key.
                v_mo.Add(inList);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.DeleTran, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string SY)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(SY);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.Exists, v_mo.ToArray());
                S_p.Close();
                // Existence comes only from the decoded bool. A Flag of false is not read as "not
                // found"; it is raised as a DataException.
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends a batch of models as one list element and returns the service's name/value pairs
        /// decoded from JSON. The values are typed object, so callers must check each value's
        /// runtime type before casting it.
        /// </summary>
        public List<KeyValuePair<string, object>> GetAddList(List<OV_TaxDataZZModel> inList)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(inList);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetAddList, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<List<KeyValuePair<string, object>>>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The filter string is forwarded unchanged at index 0; it is not checked or escaped here.
        /// The DataSet is rebuilt from the JSON in Value.
        /// </summary>
        public DataSet GetCount(string strFilter)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strFilter);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetCount, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<DataSet>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends two values in fixed order: strFilter at index 0 and n, boxed as an int, at index
        /// 1. Swapping the two Add calls would change which value arrives in each slot.
        /// </summary>
        public List<OV_TaxDataZZModel> GetDetailList(string strFilter, int n)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strFilter);
                v_mo.Add(n);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetDetailList, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<List<OV_TaxDataZZModel>>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The filter goes out untouched as the only element, and the whole result comes back as a
        /// DataSet decoded from Value.
        /// </summary>
        public DataSet GetDetailAll(string strFilter)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strFilter);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetDetailAll, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<DataSet>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// strWhere is forwarded as-is at index 0. The reply is decoded into a DataSet the same way
        /// GetCount and GetDetailAll decode theirs.
        /// </summary>
        public DataSet GetDmHm(string strWhere)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strWhere);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetDmHm, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<DataSet>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Two filters are sent in order, strFilter at index 0 and strChildFilter at index 1.
        /// </summary>
        public DataSet GetOwnerCount(string strFilter, string strChildFilter)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strFilter);
                v_mo.Add(strChildFilter);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetOwnerCount, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<DataSet>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// strWhere is sent at index 0, and the count comes back as JSON in Value.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strWhere);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetRecordCount, v_mo.ToArray());
                S_p.Close();
                // Value must be a JSON number. For example, Value "42" decodes to 42; text that is
                // not a number fails during deserialization, inside the try block.
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<int>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the service's list of OV_TW_StatcModel entries for the given strWhere, decoded
        /// from the JSON array in Value.
        /// </summary>
        public List<OV_TW_StatcModel> GetStaticList(string strWhere)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strWhere);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetStaticList, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<List<OV_TW_StatcModel>>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetTaxDatapcMax()
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                // No arguments are added, so the list stays empty and ExecOpr receives a
                // zero-length array, not null.
                List<object> v_mo = new List<object>();
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetTaxDatapcMax, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<int>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// FN is the only element sent. The reply is decoded as a JSON array into a list of
        /// SumOV_TaxDataZZ entries.
        /// </summary>
        public List<SumOV_TaxDataZZ> GetTotalList(string FN)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(FN);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetTotalList, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<List<SumOV_TaxDataZZ>>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string QueryTXWJ(string strSY)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strSY);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.QueryTXWJ, v_mo.ToArray());
                S_p.Close();
                // The string result still goes through DeserializeFromString<string>, the same
                // decode path every other method uses. The caller gets what Value decodes to, not
                // the raw Value.
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<string>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// One FileName string is sent at index 0, and a bool comes back.
        /// </summary>
        public bool RecoverPackage(string FileName)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(FileName);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.RecoverPackage, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The payload is the same as in RecoverPackage, one FileName string, but it goes out under
        /// a different enum member. The two methods differ only in which operation the service
        /// runs.
        /// </summary>
        public bool RecoverPackage1(string FileName)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(FileName);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.RecoverPackage1, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// strWhere is sent at index 0, and a DataSet is rebuilt from the reply.
        /// </summary>
        public DataSet ReturnCount(string strWhere)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strWhere);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.ReturnCount, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<DataSet>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Two strings are sent in order, strKey at index 0 and strText at index 1. Their positions
        /// fix how the service reads them.
        /// </summary>
        public DataSet ReturnCZYAccordNSR(string strKey, string strText)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strKey);
                v_mo.Add(strText);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.ReturnCZYAccordNSR, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<DataSet>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataSet ReturnInValidData()
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                // As in GetTaxDatapcMax, nothing is added, so ExecOpr gets an empty array and only
                // the enum member selects the query.
                List<object> v_mo = new List<object>();                
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.ReturnInValidData, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<DataSet>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends strText at index 0 and strNSR at index 1. The reply is decoded as a JSON array of
        /// strings.
        /// </summary>
        public List<string> ReturnNSR(string strText, string strNSR)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strText);
                v_mo.Add(strNSR);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.ReturnNSR, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<List<string>>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// strText is the only element sent, and the reply is decoded into a DataSet.
        /// </summary>
        public DataSet ReturnVerifyData(string strText)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strText);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.ReturnVerifyData, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<DataSet>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 更新对象的状态位
        /// </summary>
        public bool UpdateData(string strWhere, int flag, string strSY)
        {
            // Three slots are sent in this order: strWhere at index 0, flag as a boxed int at
            // index 1, and strSY at index 2. Only flag is not a string in this payload.
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strWhere);
                v_mo.Add(flag);
                v_mo.Add(strSY);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.UpdateData, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends ten strings at indices 0 to 9, in parameter order: strDM, strHM, strJE, strSE,
        /// strKPRQ, strMW, strXF, strGF, strSY, JQBH. Any change to this order changes what lands
        /// in each slot.
        /// </summary>
        public bool UpdateEight(string strDM, string strHM, string strJE, string strSE, string strKPRQ, string strMW, string strXF,
         string strGF, string strSY, string JQBH)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strDM);
                v_mo.Add(strHM);
                v_mo.Add(strJE);
                v_mo.Add(strSE);
                v_mo.Add(strKPRQ);
                v_mo.Add(strMW);
                v_mo.Add(strXF);
                v_mo.Add(strGF);
                v_mo.Add(strSY);
                v_mo.Add(JQBH);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.UpdateEight, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends eleven strings at indices 0 to 10. Compared with UpdateEight it has strBN, strSN
        /// and strHS and lacks strMW and JQBH, so strSY sits at index 9 here instead of 8.
        /// </summary>
        public bool UpdateTen(string strDM, string strHM, string strJE, string strSE, string strKPRQ, string strXF,
            string strGF, string strBN, string strSN, string strSY, string strHS)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strDM);
                v_mo.Add(strHM);
                v_mo.Add(strJE);
                v_mo.Add(strSE);
                v_mo.Add(strKPRQ);
                v_mo.Add(strXF);
                v_mo.Add(strGF);
                v_mo.Add(strBN);
                v_mo.Add(strSN);
                v_mo.Add(strSY);
                v_mo.Add(strHS);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.UpdateTen, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Three strings are sent in order: strJE at index 0, strSE at index 1 and strSY at index
        /// 2.
        /// </summary>
        public bool UpdateJESE(string strJE, string strSE, string strSY)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(strJE);
                v_mo.Add(strSE);
                v_mo.Add(strSY);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.UpdateJESE, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Takes a list of TaxDataZZ, a different type from the OV_TaxDataZZModel alias the other
        /// methods use, and sends the whole list as a single element.
        /// </summary>
        public bool UpdateRZJG(List<TaxDataZZ> data)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(data);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.UpdateRZJG, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<bool>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a list of ints decoded from Value. For example, Value "[3,1]" yields two
        /// entries, 3 then 1, in the order the service sent them.
        /// </summary>
        public List<int> GetPassCount(string FN)
        {
            try
            {
                OV_TaxDataZZWCFClient S_p = new OV_TaxDataZZWCFClient();
                List<object> v_mo = new List<object>();
                v_mo.Add(FN);
                WcfMsg v_return = S_p.ExecOpr(EnumOV_TaxDataZZ.GetPassCount, v_mo.ToArray());
                S_p.Close();
                if (v_return.Flag) { return JsonSerializer.DeserializeFromString<List<int>>(v_return.Value); }
                else { throw new DataException(v_return.Value); }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion        

    }
}
