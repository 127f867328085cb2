using System;
using System.Data;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using System.Collections.Generic;
using ServiceStack.Text;

namespace Pelbevio.eTax.Common.BLLWCF
{
    /// <summary>
    /// Sys_Comp的WCF客户端：参数按顺序打包为JSON数组，按EnumSys_Comp选择服务端的操作。
    /// </summary>
    public class Sys_Comp : ISys_Comp
    {

        #region 基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Sys_Comp model)
        {
            try
            {
                Sys_CompWCF.Sys_CompWCFClient client = new Sys_CompWCF.Sys_CompWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                Sys_CompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Comp.Add, JsonSerializer.SerializeToString(ret.ToArray()));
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
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Sys_Comp model)
        {
            try
            {
                Sys_CompWCF.Sys_CompWCFClient client = new Sys_CompWCF.Sys_CompWCFClient();
                List<object> ret = new List<object>();
                ret.Add(model);
                Sys_CompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Comp.Update, JsonSerializer.SerializeToString(ret.ToArray()));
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
                Sys_CompWCF.Sys_CompWCFClient client = new Sys_CompWCF.Sys_CompWCFClient();
                List<object> ret = new List<object>();
                ret.Add(NSRSBH);
                Sys_CompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Comp.Delete, JsonSerializer.SerializeToString(ret.ToArray()));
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
        public Model.Sys_Comp GetModel(string NSRSBH)
        {
            try
            {
                Sys_CompWCF.Sys_CompWCFClient client = new Sys_CompWCF.Sys_CompWCFClient();
                List<object> ret = new List<object>();
                ret.Add(NSRSBH);
                Sys_CompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Comp.GetModel, JsonSerializer.SerializeToString(ret.ToArray()));
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<Model.Sys_Comp>(msgret.Value);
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
        public List<Model.Sys_Comp> GetModelList(string inWhere)
        {
            try
            {
                Sys_CompWCF.Sys_CompWCFClient client = new Sys_CompWCF.Sys_CompWCFClient();
                List<object> ret = new List<object>();
                ret.Add(inWhere);
                Sys_CompWCF.WcfMsg msgret = client.ExecOpr(EnumSys_Comp.GetModelList, JsonSerializer.SerializeToString(ret.ToArray()));
                client.Close();

                if (msgret.Flag)
                {
                    return JsonSerializer.DeserializeFromString<List<Model.Sys_Comp>>(msgret.Value);
                }
                throw new DataException(msgret.Value);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 按默认申报设置新建一户（未保存，不经服务）
        /// </summary>
        public Model.Sys_Comp GetNewObj(string inNsrsbh)
        {
            return new Pelbevio.eTax.Common.BLL.Sys_Comp().GetNewObj(inNsrsbh);
        }
        #endregion  成员方法
    }
}
