/*
 * Runs file-manager operations on a remote service instead of a local DAL. Every method follows
 * one pattern: create a new service client from the default endpoint configuration, pack its
 * arguments into an object array, call ExecOpr with the matching EnumOV_FileManager code and close
 * the client. When the reply's Flag is set, its Value is decoded as JSON into the return type;
 * otherwise Value becomes the message of a DataException. No state is kept between calls, so each
 * call opens and closes its own client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.BLLWCF.OV_FileManagerWCF;
using ServiceStack.Text;

namespace Pelbevio.eTax.OnlineVerify.BLLWCF
{
    /// <summary>
    /// 认证数据包文件(WCF服务)
    /// </summary>
    public class OV_FileManager : IOV_FileManager
    {
        public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model)
        {
            // Any exception from the channel, the reply check or JSON decoding is rethrown to the
            // caller.
            try
            {
                //使用WCF服务引用服务
                OV_FileManagerWCFClient wcf = new OV_FileManagerWCFClient();

                // The model is the single argument, so the service receives an array of length 1.
                List<object> inlst = new List<object>();
                inlst.Add(model);
                // The enum code selects the operation on the service side; the code and the array
                // shape must match what the service expects for it.
                WcfMsg msg = wcf.ExecOpr(EnumOV_FileManager.Add, inlst.ToArray());
                // The client is closed before the reply is inspected, so decoding needs no open
                // connection.
                wcf.Close();

                // Flag marks success: a reply with Flag set and Value "true" returns true.
                if (msg.Flag)
                {
                    return msg.Value.DeserializeFromString<bool>();
                }
                else
                {
                    // On failure, Value becomes the exception message unchanged.
                    throw new DataException(msg.Value);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_FileManager model)
        {
            try
            {
                //使用WCF服务引用服务
                OV_FileManagerWCFClient wcf = new OV_FileManagerWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(model);
                // Same single-argument shape as Add, with the Update code.
                WcfMsg msg = wcf.ExecOpr(EnumOV_FileManager.Update, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    return msg.Value.DeserializeFromString<bool>();
                }
                else
                {
                    throw new DataException(msg.Value);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public bool Delete(string FileName)
        {
            try
            {
                //使用WCF服务引用服务
                OV_FileManagerWCFClient wcf = new OV_FileManagerWCFClient();

                List<object> inlst = new List<object>();
                // The file name is sent as the only argument.
                inlst.Add(FileName);
                WcfMsg msg = wcf.ExecOpr(EnumOV_FileManager.Delete, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    return msg.Value.DeserializeFromString<bool>();
                }
                else
                {
                    throw new DataException(msg.Value);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public Pelbevio.eTax.OnlineVerify.Model.OV_FileManager GetModel(string FileName)
        {
            try
            {
                //使用WCF服务引用服务
                OV_FileManagerWCFClient wcf = new OV_FileManagerWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(FileName);
                WcfMsg msg = wcf.ExecOpr(EnumOV_FileManager.GetModel, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // ServiceStack fills the model's public members from matching JSON fields in
                    // Value.
                    return msg.Value.DeserializeFromString<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager>();
                }
                else
                {
                    throw new DataException(msg.Value);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager> GetModelList(string strWhere)
        {
            try
            {
                //使用WCF服务引用服务
                OV_FileManagerWCFClient wcf = new OV_FileManagerWCFClient();

                List<object> inlst = new List<object>();
                // strWhere reaches the service as plain text; it is neither built nor checked
                // here.
                inlst.Add(strWhere);
                WcfMsg msg = wcf.ExecOpr(EnumOV_FileManager.GetModelList, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // A JSON array decodes to a list; an empty array gives an empty list.
                    return msg.Value.DeserializeFromString<List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager>>();
                }
                else
                {
                    throw new DataException(msg.Value);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public bool AddTran(List<Pelbevio.eTax.OnlineVerify.Model.OV_FileManager> inList)
        {
            try
            {
                //使用WCF服务引用服务
                OV_FileManagerWCFClient wcf = new OV_FileManagerWCFClient();

                List<object> inlst = new List<object>();
                // The whole list goes in as one element, so parmlst has length 1 however many
                // models it holds; with three models the service still sees one argument.
                inlst.Add(inList);
                WcfMsg msg = wcf.ExecOpr(EnumOV_FileManager.AddTran, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    return msg.Value.DeserializeFromString<bool>();
                }
                else
                {
                    throw new DataException(msg.Value);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public bool DeleteTran(List<string> inList)
        {
            try
            {
                //使用WCF服务引用服务
                OV_FileManagerWCFClient wcf = new OV_FileManagerWCFClient();

                List<object> inlst = new List<object>();
                // As in AddTran, the list of names travels as a single argument.
                inlst.Add(inList);
                WcfMsg msg = wcf.ExecOpr(EnumOV_FileManager.DeleteTran, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // The service's single bool result for the whole batch is decoded and
                    // returned.
                    return msg.Value.DeserializeFromString<bool>();
                }
                else
                {
                    throw new DataException(msg.Value);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }
    }
}
