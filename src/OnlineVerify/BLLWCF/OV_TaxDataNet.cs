/*
 * Forwards the online-verification tax-data operations to a remote service without keeping any
 * local state. Each method creates a new client, puts its arguments in order into an object array,
 * sends them with one EnumOV_TaxDataNet operation code through ExecOpr, and closes the client. The
 * reply's Flag chooses the outcome. When Flag is true, Value is JSON text that ServiceStack turns
 * into the method's return type. When Flag is false, Value becomes the message of a DataException.
 * There are no fields, so calls share nothing and may run in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataNetWCF;
using ServiceStack.Text;

namespace Pelbevio.eTax.OnlineVerify.BLLWCF
{
    /// <summary>
    /// 网上认证数据(WCF服务)
    /// </summary>
    public class OV_TaxDataNet : IOV_TaxDataNet
    {
        public bool Add(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model)
        {
            try
            {
                //使用WCF服务引用服务
                OV_TaxDataNetWCFClient wcf = new OV_TaxDataNetWCFClient();

                // The service reads arguments by position, so the whole model object goes in as
                // element zero of the array.
                List<object> inlst = new List<object>();
                inlst.Add(model);
                // Add and Update send the same one-element payload and differ only in the
                // operation code.
                WcfMsg msg = wcf.ExecOpr(EnumOV_TaxDataNet.Add, inlst.ToArray());
                wcf.Close();

                // A false Flag means Value carries the service's error text instead of a JSON
                // result.
                if (msg.Flag)
                {
                    // The JSON text true or false becomes the returned bool.
                    return msg.Value.DeserializeFromString<bool>();
                }
                else
                {
                    // The service's message text is passed to the caller unchanged inside the
                    // DataException.
                    throw new DataException(msg.Value);
                }
            }
            catch (Exception err)
            {
                // Failures from the call, from Close and from parsing the reply all reach the
                // caller through this rethrow.
                throw err;
            }
        }

        public bool Update(Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet model)
        {
            try
            {
                //使用WCF服务引用服务
                OV_TaxDataNetWCFClient wcf = new OV_TaxDataNetWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(model);
                WcfMsg msg = wcf.ExecOpr(EnumOV_TaxDataNet.Update, inlst.ToArray());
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

        /// <summary>
        /// Takes the two key values DM and HM and asks the service whether a matching record
        /// exists.
        /// </summary>
        public bool Exists(string DM, string HM)
        {
            try
            {
                //使用WCF服务引用服务
                OV_TaxDataNetWCFClient wcf = new OV_TaxDataNetWCFClient();

                // DM goes in first and HM second, and the service reads them by that position.
                List<object> inlst = new List<object>();
                inlst.Add(DM);
                inlst.Add(HM);
                WcfMsg msg = wcf.ExecOpr(EnumOV_TaxDataNet.Exists, inlst.ToArray());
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

        public List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet> GetModelList(string strWhere)
        {
            try
            {
                //使用WCF服务引用服务
                OV_TaxDataNetWCFClient wcf = new OV_TaxDataNetWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(strWhere);
                // strWhere is sent as given, and any filtering happens on the service side.
                WcfMsg msg = wcf.ExecOpr(EnumOV_TaxDataNet.GetModelList, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // The reply is a JSON array that is read into model objects, so an empty array
                    // gives an empty list.
                    return msg.Value.DeserializeFromString<List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataNet>>();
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

        /// <summary>
        /// This count comes back as a DataSet, not a number, so the caller reads it from the
        /// returned tables.
        /// </summary>
        public DataSet GetOwnerCount(string strWhere)
        {
            try
            {
                //使用WCF服务引用服务
                OV_TaxDataNetWCFClient wcf = new OV_TaxDataNetWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(strWhere);
                WcfMsg msg = wcf.ExecOpr(EnumOV_TaxDataNet.GetOwnerCount, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // The DataSet is rebuilt from JSON here, so its tables and columns follow
                    // whatever the service serialised.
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

        public int GetRecordCount(string strWhere)
        {
            try
            {
                //使用WCF服务引用服务
                OV_TaxDataNetWCFClient wcf = new OV_TaxDataNetWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(strWhere);
                WcfMsg msg = wcf.ExecOpr(EnumOV_TaxDataNet.GetRecordCount, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // The count arrives as JSON text, so for example the reply 42 becomes the int
                    // 42.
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

        /// <summary>
        /// Like GetOwnerCount, this returns its counts as a DataSet built from the service's JSON.
        /// </summary>
        public DataSet GetUserCount(string strWhere)
        {
            try
            {
                //使用WCF服务引用服务
                OV_TaxDataNetWCFClient wcf = new OV_TaxDataNetWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(strWhere);
                WcfMsg msg = wcf.ExecOpr(EnumOV_TaxDataNet.GetUserCount, inlst.ToArray());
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
    }
}
