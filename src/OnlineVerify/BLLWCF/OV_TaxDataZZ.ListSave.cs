/*
 * Sends VAT invoice list queries, and saves that store invoices together with their goods, to a
 * remote service. This partial class adds these two operations to OV_TaxDataZZ. Each call opens
 * its own client, sends one EnumOV_TaxDataZZ code with its arguments packed by position, and
 * closes the client. It then reads a JSON result when Flag is true, or throws the service's text
 * when Flag is false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.OnlineVerify.IBLL;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataZZWCF;
using ServiceStack.Text;

namespace Pelbevio.eTax.OnlineVerify.BLLWCF
{
    /// <summary>
    /// 增值税专用发票抵扣联数据(WCF服务)：列表查询和发票连同货物一起保存
    /// </summary>
    public partial class OV_TaxDataZZ
    {
        public List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> GetModelList(string strWhere)
        {
            try
            {
                //使用WCF服务引用服务
                OV_TaxDataZZWCFClient wcf = new OV_TaxDataZZWCFClient();

                List<object> inlst = new List<object>();
                inlst.Add(strWhere);
                WcfMsg msg = wcf.ExecOpr(EnumOV_TaxDataZZ.GetModelList, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // The JSON array in Value is read into a list of invoice models.
                    return msg.Value.DeserializeFromString<List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ>>();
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

        public bool NewSave(List<Pelbevio.eTax.OnlineVerify.Model.OV_TaxDataZZ> lstTaxData, List<Pelbevio.eTax.OnlineVerify.Model.OV_GoodsDataZZ> lstGoodsData)
        {
            try
            {
                //使用WCF服务引用服务
                OV_TaxDataZZWCFClient wcf = new OV_TaxDataZZWCFClient();

                // The invoice list is sent first and the goods list second, each as one argument,
                // so the array always has two elements even when a list is empty.
                List<object> inlst = new List<object>();
                inlst.Add(lstTaxData);
                inlst.Add(lstGoodsData);
                WcfMsg msg = wcf.ExecOpr(EnumOV_TaxDataZZ.NewSave, inlst.ToArray());
                wcf.Close();

                if (msg.Flag)
                {
                    // The JSON boolean in Value becomes the method's result.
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
