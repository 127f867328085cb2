using System;
using System.Data;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using System.Collections.Generic;
using ServiceStack.Text;

namespace Pelbevio.eTax.Common.BLLWCF
{
    /// <summary>
    /// Sys_Log的WCF客户端：参数按顺序打包为JSON数组，按EnumSys_Log选择服务端的操作。
    /// </summary>
    public class Sys_Log : ISys_Log
    {

        #region 基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Sys_Log model)
        {
            try
            {
                Sys_LogWCF.Sys_LogWCFClient client = new Sys_LogWCF.Sys_LogWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                Sys_LogWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Log.Add, JsonSerializer.SerializeToString(ret.ToArray()));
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
        /// 获得数据列表
        /// </summary>
        public List<Model.Sys_Log> GetModelList(string inWhere)
        {
            try
            {
                Sys_LogWCF.Sys_LogWCFClient client = new Sys_LogWCF.Sys_LogWCFClient();
                List<object> ret = new List<object>();
                ret.Add(inWhere);
                Sys_LogWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Log.GetModelList, JsonSerializer.SerializeToString(ret.ToArray()));
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<List<Model.Sys_Log>>(msgret.Value);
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
