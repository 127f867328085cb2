/*
 * Provides the Sys_CompTree operations, including the GetLevel and GetTopNsrsbh lookups, by
 * relaying them to a remote WCF service rather than reading data locally. Every method follows one
 * pattern: build a new client, put its arguments into an object array, send that array as a JSON
 * string with an EnumSys_CompTree code through ExecOpr, close the client, then decode Value from
 * the returned WcfMsg. A set Flag means Value is the JSON result; a clear Flag turns Value into a
 * DataException. Calls share no state.
 */
using System;
using System.Data;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using System.Collections.Generic;
using ServiceStack;
using ServiceStack.Text;


namespace Pelbevio.eTax.Common.BLLWCF
{
    /// <summary>
    /// 数据访问接口
    /// BLL:业务逻辑层
    /// Model:实体层
    /// DAL:数据访问层
    /// IDAL:数据访问接口层
    /// DALFactory:数据访问层工厂类
    /// 创建时间：2013/12/19 10:54:03
    /// 文件名：Sys_CompTree
    /// 版本：V1.0.0
    /// </summary> 
    public class Sys_CompTree : ISys_CompTree
    {

        #region 基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Sys_CompTree model)
        {
            try
            {

                // The parameterless constructor has ClientBase pick the binding and address from
                // configuration for the ISys_CompTreeWCF contract; a separate client is opened per
                // call.
                Sys_CompTreeWCF.Sys_CompTreeWCFClient client = new Sys_CompTreeWCF.Sys_CompTreeWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                // ToJson turns the one-element array into a JSON array, so the model travels as
                // the first element of an array rather than as a bare object.
                Common.BLLWCF.Sys_CompTreeWCF.WcfMsg msgret = client.ExecOpr(EnumSys_CompTree.Add, ret.ToArray().ToJson());
                // Close runs before msgret is read; Flag and Value are already held locally, so
                // the checks below need no open channel.
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<bool>(msgret.Value);
                }
                // Service-side failure is signalled only through an exception: the text in Value
                // becomes the DataException message instead of a false return.
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                // Any exception from the client, the service call, Close or the DataException
                // above leaves the method through this rethrow.
                throw e;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Sys_CompTree model)
        {
            try
            {
                Sys_CompTreeWCF.Sys_CompTreeWCFClient client = new Sys_CompTreeWCF.Sys_CompTreeWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                Common.BLLWCF.Sys_CompTreeWCF.WcfMsg msgret = client.ExecOpr(EnumSys_CompTree.Update, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<bool>(msgret.Value);
                }
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string UName)
        {
            try
            {
                Sys_CompTreeWCF.Sys_CompTreeWCFClient client = new Sys_CompTreeWCF.Sys_CompTreeWCFClient();
                List<object> ret = new List<object>();
                // Delete and GetModel are keyed by UName alone, sent as a one-element JSON string
                // array such as ["u1"].
                ret.Add(UName);
                Common.BLLWCF.Sys_CompTreeWCF.WcfMsg msgret = client.ExecOpr(EnumSys_CompTree.Delete, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<bool>(msgret.Value);
                }
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Sys_CompTree GetModel(string UName)
        {
            try
            {
                Sys_CompTreeWCF.Sys_CompTreeWCFClient client = new Sys_CompTreeWCF.Sys_CompTreeWCFClient();
                List<object> ret = new List<object>();
                ret.Add(UName);
                Common.BLLWCF.Sys_CompTreeWCF.WcfMsg msgret = client.ExecOpr(EnumSys_CompTree.GetModel, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<Model.Sys_CompTree>(msgret.Value);
                }
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        public List<Model.Sys_CompTree> GetModelList(string inWhere)
        {
            try
            {
                Sys_CompTreeWCF.Sys_CompTreeWCFClient client = new Sys_CompTreeWCF.Sys_CompTreeWCFClient();
                List<object> ret = new List<object>();
                // inWhere is forwarded as given, as the sole array element; no validation or
                // building happens here.
                ret.Add(inWhere);
                Common.BLLWCF.Sys_CompTreeWCF.WcfMsg msgret = client.ExecOpr(EnumSys_CompTree.GetModelList, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<List<Model.Sys_CompTree>>(msgret.Value);
                }
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 验证nsrsbh是否有权限
        /// </summary>
        public int GetLevel(string inNSRSBH)
        {
            try
            {
                Sys_CompTreeWCF.Sys_CompTreeWCFClient client = new Sys_CompTreeWCF.Sys_CompTreeWCFClient();
                List<object> ret = new List<object>();
                ret.Add(inNSRSBH);
                Common.BLLWCF.Sys_CompTreeWCF.WcfMsg msgret = client.ExecOpr(EnumSys_CompTree.GetLevel, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    // The level comes back as a JSON number in Value and is parsed to int; for
                    // example a Value of 2 yields 2.
                    return JsonSerializer.DeserializeFromString<int>(msgret.Value);
                }
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Asks the service, with operation code GetTopNsrsbh, for a string derived from inNSRSBH
        /// and returns it after JSON decoding; like the other methods it throws DataException when
        /// Flag is clear.
        /// </summary>
        public string GetTopNsrsbh(string inNSRSBH)
        {
            try
            {
                Sys_CompTreeWCF.Sys_CompTreeWCFClient client = new Sys_CompTreeWCF.Sys_CompTreeWCFClient();
                List<object> ret = new List<object>();
                ret.Add(inNSRSBH);
                Common.BLLWCF.Sys_CompTreeWCF.WcfMsg msgret = client.ExecOpr(EnumSys_CompTree.GetTopNsrsbh, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    // Unlike the other methods, the result here is decoded as a string rather than
                    // an entity, number or boolean.
                    return JsonSerializer.DeserializeFromString<string>(msgret.Value);
                }
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion  成员方法
    }
}
