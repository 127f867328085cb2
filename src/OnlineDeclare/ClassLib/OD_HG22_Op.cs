/*
 * Sends an invoice-data request for the current company to a server and reports the outcome in
 * message boxes. Both methods build the URL from OD_SB_Method's network IP and port plus the
 * HG22_TB path in wlpz.XML under the startup folder. They post the same three fields with
 * SafeVerify's session id, then parse the reply as XML and read its flag element. QueRen first
 * asks the user to confirm and also recognises flag 2, while TongBu treats anything but 1 as
 * failure.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using System.Xml;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class OD_HG22_Op
    {
        #region 同步发票数据
        /// <summary>
        /// 同步发票数据
        /// </summary>
        /// <param name="inYear"></param>
        /// <param name="inMonth"></param>
        /// <param name="inType"></param>
        public static void TongBu(string inYear, string inMonth, string inType)
        {
            //公共部分
            string URL = string.Empty;
            //获取wlpz.XML
            XmlDocument wlpzXML = new XmlDocument();
            // The config is read on every call and outside any try block, so a missing or
            // malformed wlpz.XML throws straight to the caller.
            wlpzXML.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\wlpz.XML"));

            //同步数据URL
            URL = "http://" + OD_SB_Method.NetworkIP + ":" + OD_SB_Method.NetworkPort + wlpzXML.GetElementsByTagName("HG22_TB").Item(0).InnerText;

            //数据部分
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;//纳税人识别号
            // The month is left-padded to two digits and appended to the year, so month 3 becomes
            // 03 and month 11 stays 11; PadLeft never shortens a longer month string.
            string yf = string.Format("{0}{1}", inYear, inMonth.PadLeft(2, '0'));//月份
            List<JDataBody> dataBodyList = new List<JDataBody>();
            // Fields go in this order: the taxpayer id read from the company record, the caller's
            // type, then the year-month.
            JDataBody dataBody = new JDataBody(EnumJDataType.String, "nsrsbh", PublicInfo.Sys_Comp.NSRSBH);
            dataBodyList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.String, "hgwsLx", inType);
            dataBodyList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.String, "bsyf", yf);
            dataBodyList.Add(dataBody);

            //create result
            JResult result = new JResult();
            result.Flag = EnumJFlag.Error;

            //创建http传输
            JTransmit request;
            try
            {
                request = new JTransmit(URL);
                result = request.PostDataWC(dataBodyList, SafeVerify.VsessionId);
            }
            catch
            {
                // Any exception from building the transport or posting lands here and is reported
                // as an IP/port problem, whatever its actual cause.
                result.Flag = EnumJFlag.Error;
                result.Value = "请确认IP和端口号是否正确！";
            }

            //process result
            if (result.Flag == EnumJFlag.Success)
            {
                try
                {

                    //读取同步成功与否
                    wlpzXML.LoadXml(result.Value);
                    // A reply without a flag element makes Item(0) null, and the resulting
                    // exception is caught below and shown with its message.
                    string flag = wlpzXML.GetElementsByTagName("flag").Item(0).InnerText.Trim();
                    // Only the exact trimmed text 1 counts as success; any other value, including
                    // empty, shows the failure message.
                    if (flag == "1")//同步成功
                    {
                        MessageEx.ShowOkMsg("同步成功！");
                    }
                    else //同步失败
                    {
                        MessageEx.ShowErrorMsg("同步失败！");
                    }

                }
                catch (Exception m)
                {
                    MessageEx.ShowErrorMsg("保存同步数据出错！\r\n" + m.Message);
                }
            }
            else
            {
                Log.Error("Http4J", new Exception(result.Flag + result.Value));
                MessageEx.ShowErrorMsg("同步数据失败！\r\n" + result.Value);
            }
        }

        #endregion

        #region 确认数据
        /// <summary>
        /// 确认数据
        /// </summary>
        /// <param name="inYear"></param>
        /// <param name="inMonth"></param>
        /// <param name="inType"></param>
        public static void QueRen(string inYear, string inMonth, string inType)
        {
            //询问
            if (MessageEx.ShowAskMsg("因为《稽核系统》每月只能确认一次，请认证阅读温馨提示。是否确认？") != DialogResult.OK) return;

            //公共部分
            string URL = string.Empty;
            //获取wlpz.XML
            XmlDocument wlpzXML = new XmlDocument();
            wlpzXML.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\wlpz.XML"));

            //同步数据URL
            URL = "http://" + OD_SB_Method.NetworkIP + ":" + OD_SB_Method.NetworkPort + wlpzXML.GetElementsByTagName("HG22_TB").Item(0).InnerText;


            //数据部分
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;//纳税人识别号
            string yf = string.Format("{0}{1}", inYear, inMonth.PadLeft(2, '0'));//月份
            List<JDataBody> dataBodyList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.String, "nsrsbh", PublicInfo.Sys_Comp.NSRSBH);
            dataBodyList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.String, "hgwsLx", inType);
            dataBodyList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.String, "bsyf", yf);
            dataBodyList.Add(dataBody);

            //create result
            JResult result = new JResult();
            result.Flag = EnumJFlag.Error;

            //创建http传输
            JTransmit request;
            try
            {
                request = new JTransmit(URL);
                result = request.PostDataWC(dataBodyList, SafeVerify.VsessionId);
            }
            catch
            {
                result.Flag = EnumJFlag.Error;
                result.Value = "请确认IP和端口号是否正确！";
            }

            //process result
            if (result.Flag == EnumJFlag.Success)
            {
                try
                {

                    //读取同步成功与否
                    wlpzXML.LoadXml(result.Value);
                    string flag = wlpzXML.GetElementsByTagName("flag").Item(0).InnerText.Trim();
                    // Flag 1 means the confirmation was accepted, 2 means this month was already
                    // confirmed, and anything else is treated as a failure.
                    if (flag == "1")//同步成功
                    {
                        MessageEx.ShowOkMsg("同步数据成功,系统正在从征管系统提取数据,请稍等10秒后查询数据！");
                    }
                    else if (flag == "2")
                    {
                        MessageEx.ShowInfoMsg("《稽核系统》每月只能确认一次)！您已经确认过，无需再次确认");
                    }
                    else //同步失败
                    {
                        MessageEx.ShowErrorMsg("同步数据失败,请重新同步数据");
                    }

                }
                catch (Exception m)
                {
                    MessageEx.ShowErrorMsg("加载同步数据出错！\r\n" + m.Message);
                    return;
                }
            }
            else
            {
                Log.Error("Http4J", new Exception(result.Flag + result.Value));
                MessageEx.ShowErrorMsg("同步数据失败！\r\n" + result.Value);
            }
        }
        #endregion
    }
}
