/*
 * Sends question operations to a remote WCF service, creating a new OV_QuestionWCFClient for each
 * call. Each method packs its arguments into an object array, picks the operation with an
 * EnumOV_Question member, and closes the client. It then deserializes WcfMsg.Value with
 * ServiceStack.Text into its return type when Flag is true, or throws a DataException carrying
 * Value as the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.BLLWCF.OV_QuestionWCF;
using ServiceStack.Text;
using System.Data;

namespace Pelbevio.eTax.OnlineVerify.BLLWCF
{
    /// <summary>
    /// Implements IOV_Question through remote calls only; it holds no fields and keeps no state
    /// between calls.
    /// </summary>
    public class OV_Question : IOV_Question
    {
        public int Add(Model.OV_Question model)
        {
            try
            {
                //使用WCF服务引用服务
                OV_QuestionWCFClient wcf = new OV_QuestionWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(model);
                WcfMsg msg = wcf.ExecOpr(EnumOV_Question.ADD, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // Unlike Add in OV_GoodsDataZZ, the success value here is read as an int
                    // rather than a bool.
                    return msg.Value.DeserializeFromString<int>();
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

        public DataSet QueryQuestion(string strFilter, string Type)
        {
            try
            {
                //使用WCF服务引用服务
                OV_QuestionWCFClient wcf = new OV_QuestionWCFClient();

                List<object> inlst = new List<object>();
                // The array carries no argument names, so position alone tells the two strings
                // apart: strFilter first, then Type.
                inlst.Add(strFilter);
                inlst.Add(Type);
                WcfMsg msg = wcf.ExecOpr(EnumOV_Question.QueryQuestion, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    return msg.Value.DeserializeFromString<DataSet>();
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

        public bool DeleteEx(string TXWJ)
        {
            try
            {
                //使用WCF服务引用服务
                OV_QuestionWCFClient wcf = new OV_QuestionWCFClient();

                List<object> inlst = new List<object>();
                // TXWJ is sent as the array's only element.
                inlst.Add(TXWJ);
                WcfMsg msg = wcf.ExecOpr(EnumOV_Question.DeleteEx, inlst.ToArray());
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
                OV_QuestionWCFClient wcf = new OV_QuestionWCFClient();

                List<object> inlst = new List<object>();
                // The whole string list is one array element rather than being spread across the
                // array.
                inlst.Add(inList);
                WcfMsg msg = wcf.ExecOpr(EnumOV_Question.DeleteTran, inlst.ToArray());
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
                // Any exception, including the DataException built from a failed WcfMsg,
                // propagates to the caller.
                throw err;
            }
        }
    }
}
