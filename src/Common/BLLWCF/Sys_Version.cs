/*
 * Handles Sys_Version records by calling a remote WCF service instead of a local store. Each
 * method serializes its arguments, in order, as a JSON array with ServiceStack, sends it with an
 * EnumSys_Version operation code through ExecOpr on a new client, closes that client, and then
 * decodes Value from the returned WcfMsg when Flag is set or throws it as a DataException when
 * Flag is clear. Records here are addressed by a long ID, and Add returns a long instead of a
 * bool.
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
    /// 创建时间：2013/12/19 10:54:52
    /// 文件名：Sys_Version
    /// 版本：V1.0.0
    /// </summary>
    public class Sys_Version : ISys_Version
    {

        #region 基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public long Add(Model.Sys_Version model)
        {
            try
            {
                // The default constructor makes ClientBase read the binding and address for
                // ISys_VersionWCF from configuration; a new client is created per call.
                Sys_VersionWCF.Sys_VersionWCFClient client = new Sys_VersionWCF.Sys_VersionWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                Sys_VersionWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Version.Add, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    // Add's result is decoded from Value as a JSON number into a long; a Value of
                    // 15 yields 15.
                    return JsonSerializer.DeserializeFromString<long>(msgret.Value);
                }
                // A clear Flag is not turned into a false or zero result; Value's text becomes the
                // DataException message instead.
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                // Any exception, including the DataException above and communication errors from
                // ExecOpr or Close, goes to the caller.
                throw e;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Sys_Version model)
        {
            try
            {
                Sys_VersionWCF.Sys_VersionWCFClient client = new Sys_VersionWCF.Sys_VersionWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                Sys_VersionWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Version.Update, ret.ToArray().ToJson());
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
        public bool Delete(long ID)
        {
            try
            {
                Sys_VersionWCF.Sys_VersionWCFClient client = new Sys_VersionWCF.Sys_VersionWCFClient();
                List<object> ret = new List<object>();
                // The long ID is boxed into the object list and serialized as a JSON number, so
                // Delete(15) sends [15].
                ret.Add(ID);
                Sys_VersionWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Version.Delete, ret.ToArray().ToJson());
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
        public Model.Sys_Version GetModel(long ID)
        {
            try
            {
                Sys_VersionWCF.Sys_VersionWCFClient client = new Sys_VersionWCF.Sys_VersionWCFClient();
                List<object> ret = new List<object>();
                // GetModel sends the ID the same way, as a one-element JSON number array.
                ret.Add(ID);
                Sys_VersionWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Version.GetModel, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<Model.Sys_Version>(msgret.Value);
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
        public List<Model.Sys_Version> GetModelList(string inWhere)
        {
            try
            {
                Sys_VersionWCF.Sys_VersionWCFClient client = new Sys_VersionWCF.Sys_VersionWCFClient();
                List<object> ret = new List<object>();
                // inWhere is forwarded unchanged as the only array element.
                ret.Add(inWhere);
                Sys_VersionWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Version.GetModelList, ret.ToArray().ToJson());
                client.Close();

                if (msgret.Flag)
                {
                    // Value is decoded as a JSON array into a new list of Sys_Version entities.
                    return JsonSerializer.DeserializeFromString<List<Model.Sys_Version>>(msgret.Value);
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
