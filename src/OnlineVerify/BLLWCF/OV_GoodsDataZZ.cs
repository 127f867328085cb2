/*
 * Forwards goods-data operations for the OV_GoodsDataZZ model to a remote WCF service, one
 * operation per method. Every method takes the same path: it creates a fresh
 * OV_GoodsDataZZWCFClient, packs its arguments into an object array, calls ExecOpr with the
 * matching EnumOV_GoodsDataZZ member, closes the client, and then reads the returned WcfMsg. When
 * Flag is true, Value is deserialized with ServiceStack.Text into the method's return type.
 * Otherwise Value becomes the message of a DataException. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.BLLWCF.OV_GoodsDataZZWCF;
using Pelbevio.eTax.OnlineVerify.Model;
using ServiceStack.Text;
using System.Data;


namespace Pelbevio.eTax.OnlineVerify.BLLWCF
{
    /// <summary>
    /// Implements IOV_GoodsDataZZ, so callers can use this remote-backed version wherever that
    /// interface is expected; it has no fields.
    /// </summary>
    public class OV_GoodsDataZZ : IOV_GoodsDataZZ
    {
        public bool Add(Model.OV_GoodsDataZZ model)
        {
            try
            {
                //使用WCF服务引用服务
                OV_GoodsDataZZWCFClient wcf = new OV_GoodsDataZZWCFClient();

                // The service takes one untyped argument array, so the model goes in as its only
                // element. The enum member passed beside it tells ExecOpr which operation to run.
                List<object> inlst = new List<object>();
                inlst.Add(model);
                WcfMsg msg = wcf.ExecOpr((EnumOV_GoodsDataZZ)EnumOV_GoodsDataZZ.ADD, inlst.ToArray());
                wcf.Close();

                // Flag separates success from failure, and Value holds the serialized result on
                // success but the error text on failure, so Value's meaning depends on checking
                // Flag first.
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
                // Every exception, whether the DataException above or an error raised by the
                // client call, reaches the caller with its type unchanged.
                throw err;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.OV_GoodsDataZZ> GetModelList(string strWhere)
        {
        
            try
            {
                //使用WCF服务引用服务
                OV_GoodsDataZZWCFClient wcf = new OV_GoodsDataZZWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(strWhere);
                // strWhere is passed through as text; this method builds and checks no condition
                // of its own.
                WcfMsg msg = wcf.ExecOpr((EnumOV_GoodsDataZZ)EnumOV_GoodsDataZZ.GetModelList, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // The type given to DeserializeFromString has to match what the service wrote
                    // into Value for this operation, since nothing else in the message says what
                    // Value holds.
                    return msg.Value.DeserializeFromString<List<Model.OV_GoodsDataZZ>>();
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

        public bool DeleteGoods(string strSY)
        {
            try
            {
                //使用WCF服务引用服务
                OV_GoodsDataZZWCFClient wcf = new OV_GoodsDataZZWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(strSY);
                WcfMsg msg = wcf.ExecOpr((EnumOV_GoodsDataZZ)EnumOV_GoodsDataZZ.DeleteGoods, inlst.ToArray());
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

        public DataSet GetGoodsCount(string strSY)
        {
            try
            {
                //使用WCF服务引用服务
                OV_GoodsDataZZWCFClient wcf = new OV_GoodsDataZZWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(strSY);
                WcfMsg msg = wcf.ExecOpr((EnumOV_GoodsDataZZ)EnumOV_GoodsDataZZ.GetGoodsCount, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // The DataSet arrives as text in Value and is rebuilt here as a new local
                    // object.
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

        public List<KeyValuePair<string, object>> GetAddList(List<Model.OV_GoodsDataZZ> inList)
        {
            try
            {
                //使用WCF服务引用服务
                OV_GoodsDataZZWCFClient wcf = new OV_GoodsDataZZWCFClient();

                List<object> inlst = new List<object>();
                // The whole list is added as a single element, so the array sent holds one item
                // rather than one per model.
                inlst.Add(inList);
                WcfMsg msg = wcf.ExecOpr((EnumOV_GoodsDataZZ)EnumOV_GoodsDataZZ.GetAddList, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // The result pairs string keys with untyped values, so callers must cast each
                    // value themselves.
                    return msg.Value.DeserializeFromString<List<KeyValuePair<string, object>>>();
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
                OV_GoodsDataZZWCFClient wcf = new OV_GoodsDataZZWCFClient();

                List<object> inlst = new List<object>();
                // As in GetAddList, the string list travels as one array element, and an empty
                // list is still sent as that one element.
                inlst.Add(inList);
                WcfMsg msg = wcf.ExecOpr((EnumOV_GoodsDataZZ)EnumOV_GoodsDataZZ.DeleteTran, inlst.ToArray());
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
    }
}
