/*
 * Forwards add, update, delete and lookup requests for Sys_Auth records to a remote WCF service.
 * Each method packs its arguments in call order into an object array, serializes it to a JSON
 * string with ServiceStack, and passes it with an EnumSys_Auth operation code to the client's
 * single ExecOpr call. A reply whose Flag is set carries the JSON result in Value, which is
 * deserialized to the method's return type; otherwise Value becomes a DataException message. No
 * state is kept between calls, so the methods can be called in any order.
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
    /// 创建时间：2013/12/19 10:54:36
    /// 文件名：Sys_Auth
    /// 版本：V1.0.0
    /// </summary>
    public class Sys_Auth : ISys_Auth
    {

        #region 基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Sys_Auth model)
        {
            try
            {

                // A fresh client is built on every call with the parameterless constructor, so
                // ClientBase takes its binding and address from the application's configuration
                // for the ISys_AuthWCF contract.
                Sys_AuthWCF.Sys_AuthWCFClient client = new Sys_AuthWCF.Sys_AuthWCFClient();
                List<object> ret = new List<object>();
                // The argument list becomes a JSON array, so a single model is sent as an array
                // holding one JSON object, not as the bare object.
                ret.Add(model);
                Sys_AuthWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Auth.Add, ret.ToArray().ToJson());
                client.Close();

                // Flag decides the outcome: when set, Value holds the JSON result; when clear, the
                // method does not return false but throws, with Value's text as the DataException
                // message.
                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<bool>(msgret.Value);
                }
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                // Every exception, including the DataException above and any communication error
                // from ExecOpr or Close, is passed on to the caller.
                throw e;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Sys_Auth model)
        {
            try
            {
                Sys_AuthWCF.Sys_AuthWCFClient client = new Sys_AuthWCF.Sys_AuthWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                Sys_AuthWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Auth.Update, ret.ToArray().ToJson());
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
        public bool Delete(string NSRSBH)
        {
            try
            {
                Sys_AuthWCF.Sys_AuthWCFClient client = new Sys_AuthWCF.Sys_AuthWCFClient();
                List<object> ret = new List<object>();
                ret.Add(NSRSBH);
                Sys_AuthWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Auth.Delete, ret.ToArray().ToJson());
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
        public Model.Sys_Auth GetModel(string NSRSBH, string XTDM)
        {
            try
            {
                Sys_AuthWCF.Sys_AuthWCFClient client = new Sys_AuthWCF.Sys_AuthWCFClient();
                List<object> ret = new List<object>();
                ret.Add(NSRSBH);
                // The two keys go in the order NSRSBH then XTDM, so GetModel("A", "B") sends
                // ["A","B"]; swapping these lines would swap the keys the service receives.
                ret.Add(XTDM);
                Sys_AuthWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Auth.GetModel, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<Model.Sys_Auth>(msgret.Value);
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
        public List<Model.Sys_Auth> GetModelList(string inWhere)
        {
            try
            {
                Sys_AuthWCF.Sys_AuthWCFClient client = new Sys_AuthWCF.Sys_AuthWCFClient();
                List<object> ret = new List<object>();
                // inWhere is passed through unchanged as the only array element; this class
                // neither checks nor builds it.
                ret.Add(inWhere);
                Sys_AuthWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Auth.GetModelList, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<List<Model.Sys_Auth>>(msgret.Value);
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
