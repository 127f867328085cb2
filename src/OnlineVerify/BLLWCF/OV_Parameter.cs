/*
 * Forwards node-parameter reads and updates to a remote WCF service instead of handling them
 * locally. Each method opens a new OV_ParameterWCFClient, puts its arguments in order into an
 * object array, calls ExecOpr with a code from EnumOV_Parameter, and closes the client before it
 * looks at the reply. When the reply's Flag is set, Value holds JSON that ServiceStack.Text turns
 * into the return type. Otherwise Value becomes the message of a thrown DataException. No state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.Model;
using System.ServiceModel;
using System.Data;
using Pelbevio.eTax.OnlineVerify.BLLWCF.OV_ParameterWCF;
using ServiceStack.Text;
namespace Pelbevio.eTax.OnlineVerify.BLLWCF
{
    /// <summary>
    /// Implements IOV_Parameter as a thin proxy with no fields, so each call builds, uses and
    /// closes its own client.
    /// </summary>
    public  class OV_Parameter:IOV_Parameter
    {
        /// <summary>
        /// 更新一条节点参数信息
        /// </summary>
        public new bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_Parameter model)
        {
            try
            {
                OV_ParameterWCF.OV_ParameterWCFClient client = new OV_ParameterWCF.OV_ParameterWCFClient();
                List<object> msg = new List<object>();
                msg.Add(model);
                // The operation code picks the server action and the array is the whole argument
                // list, so its order and count must match what the service unpacks for UPD.
                WcfMsg m = client.ExecOpr(EnumOV_Parameter.UPD, msg.ToArray());
                client.Close();
                // Close runs before the Flag check, so the client is released for both success and
                // failure replies.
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
        /// 返回一个节点参数信息
        /// </summary>
        public new Pelbevio.eTax.OnlineVerify.Model.OV_Parameter GetModel(string Name)
        {
            try
            {
                OV_ParameterWCF.OV_ParameterWCFClient client = new OV_ParameterWCF.OV_ParameterWCFClient();
                List<object> msg = new List<object>();
                msg.Add(Name);
                WcfMsg m = client.ExecOpr(EnumOV_Parameter.GetModel, msg.ToArray());
                client.Close();
                if (m.Flag)
                    return ServiceStack.Text.JsonSerializer.DeserializeFromString<Pelbevio.eTax.OnlineVerify.Model.OV_Parameter>(m.Value);
                else
                    throw new DataException(m.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 返回索引代码
        /// </summary>
        public new string GetIndexCode()
        {
            try
            {
                OV_ParameterWCF.OV_ParameterWCFClient client = new OV_ParameterWCF.OV_ParameterWCFClient();
                List<object> msg = new List<object>();
                // GetIndexCode takes no input, so an empty array is sent, and the index code comes
                // back as a JSON string.
                WcfMsg m = client.ExecOpr(EnumOV_Parameter.GetIndexCode, msg.ToArray());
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
    }
}
