/*
 * Relays add, update, delete and lookup operations on Sys_UserComp records to a remote WCF
 * service; Delete and GetModel identify a record by the pair UName and NSRSBH. Each method wraps
 * its arguments in an object array, serializes it to JSON with ServiceStack and sends it with an
 * EnumSys_UserComp code through ExecOpr on a newly created client. The returned WcfMsg is then
 * read: a set Flag means Value is decoded into the return type, a clear Flag means Value is thrown
 * as a DataException.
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
    /// 创建时间：2013/12/19 10:54:49
    /// 文件名：Sys_UserComp
    /// 版本：V1.0.0
    /// </summary>
    public class Sys_UserComp : ISys_UserComp
    {

        #region 基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Sys_UserComp model)
        {
            try
            {

                // Each call opens its own client from the configured endpoint for
                // ISys_UserCompWCF; nothing is reused between methods.
                Sys_UserCompWCF.Sys_UserCompWCFClient client = new Sys_UserCompWCF.Sys_UserCompWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                Common.BLLWCF.Sys_UserCompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_UserComp.Add, ret.ToArray().ToJson());
                // The client is closed before the reply is checked, so even a reply with a clear
                // Flag has released its channel before the exception below.
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<bool>(msgret.Value);
                }
                // A clear Flag never yields false: Value's text becomes the DataException message,
                // so failures reach callers as exceptions.
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                // Every exception, service failure or communication error alike, is passed on to
                // the caller.
                throw e;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Sys_UserComp model)
        {
            try
            {
                Sys_UserCompWCF.Sys_UserCompWCFClient client = new Sys_UserCompWCF.Sys_UserCompWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                Common.BLLWCF.Sys_UserCompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_UserComp.Update, ret.ToArray().ToJson());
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
        public bool Delete(string UName, string NSRSBH)
        {
            try
            {
                Sys_UserCompWCF.Sys_UserCompWCFClient client = new Sys_UserCompWCF.Sys_UserCompWCFClient();
                List<object> ret = new List<object>();
                // The key order matters: UName first, then NSRSBH, so Delete("u", "n") sends
                // ["u","n"]; GetModel uses the same order.
                ret.Add(UName);
                ret.Add(NSRSBH);
                Common.BLLWCF.Sys_UserCompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_UserComp.Delete, ret.ToArray().ToJson());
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
        public Model.Sys_UserComp GetModel(string UName, string NSRSBH)
        {
            try
            {
                Sys_UserCompWCF.Sys_UserCompWCFClient client = new Sys_UserCompWCF.Sys_UserCompWCFClient();
                List<object> ret = new List<object>();
                ret.Add(UName);
                ret.Add(NSRSBH);
                Common.BLLWCF.Sys_UserCompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_UserComp.GetModel, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    // Value is decoded as a single Sys_UserComp entity rather than a boolean.
                    return JsonSerializer.DeserializeFromString<Model.Sys_UserComp>(msgret.Value);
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
        public List<Model.Sys_UserComp> GetModelList(string inWhere)
        {
            try
            {
                Sys_UserCompWCF.Sys_UserCompWCFClient client = new Sys_UserCompWCF.Sys_UserCompWCFClient();
                List<object> ret = new List<object>();
                // inWhere is passed on untouched as the single array element.
                ret.Add(inWhere);
                Common.BLLWCF.Sys_UserCompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_UserComp.GetModelList, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    // Value is decoded as a JSON array into a new list of Sys_UserComp entities.
                    return JsonSerializer.DeserializeFromString<List<Model.Sys_UserComp>>(msgret.Value);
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
