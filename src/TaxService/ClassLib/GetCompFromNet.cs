/*
 * Fetches taxpayer data from the filing server at TS_SB_Method.NetworkIP and NetworkPort. It posts
 * form fields through JTransmit and decompresses the reply with SB_CompressStr.UnCompress.
 * GetCompInfoG3 sends the taxpayer number with the current company's G3_djxh and reports the
 * outcome only as a bool. GetCompYsbG3 passes the decompressed reply to VerifyCompInfo, which
 * turns the replies "0" and "1" into exceptions, and writes any other successful reply to the
 * given file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using System.Xml;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class GetCompFromNet
    {
        /// <summary>
        /// [国税]获取纳税人基本信息数据文件
        /// </summary>
        /// <param name="inNSRSBH">企业编码</param>
        /// <param name="inTempFilePath">临时下载存放目录</param>
        /// <returns></returns>
        public bool GetCompInfoG3(string inNSRSBH, string inTempFilePath)
        {
            XmlDocument myxd = new XmlDocument();

            string szUrl = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + "/wssb/khdCsh_jcxx.action";


            List<JDataBody> lstData = new List<JDataBody>();
            JDataBody databody0 = new JDataBody(EnumJDataType.String, "NSRSBH", inNSRSBH);
            lstData.Add(databody0);

            JDataBody databody2 = new JDataBody(EnumJDataType.String, "XmlContent1", "1");
            lstData.Add(databody2);

            // G3_djxh is read from PublicInfo.Sys_Comp, so a current company must be loaded before
            // this call. ImpCompFromFile.ImpCompInfoG3 fills that field from the djxh element and
            // reloads PublicInfo.Sys_Comp after saving.
            JDataBody databody3 = new JDataBody(EnumJDataType.String, "DJXH", PublicInfo.Sys_Comp.G3_djxh);
            lstData.Add(databody3);

            JResult result = new JTransmit(szUrl).PostDataHG(lstData);
            try
            {
                // Decompression runs before Flag is checked. A reply that UnCompress rejects ends
                // in the warning dialog below and returns false without reaching the Flag test or
                // the log.
                result.Value = SB_CompressStr.UnCompress(result.Value);
            }
            catch (Exception e)
            {
                MessageEx.ShowWarnMsg("获取纳税人信息失败 错误信息：局端返回报文格式错误！" + e.Message.ToString() + result.Value.ToString());
                return false;
            }

            // Both callers (frmTS_SBSB, frmTS_QTSBSB) pass no path and use only the result.
            if (result.Flag != EnumJFlag.Ok)
            {
                Log.Error(new Exception(result.Value));
                return false;
            }

            return true;
        }

        public bool GetCompYsbG3(string inNSRSBH, string inTempFilePath)
        {
            XmlDocument myxd = new XmlDocument();

            string szUrl = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + "/wssb/khdCsh_ysbxx.action";


            List<JDataBody> lstData = new List<JDataBody>();
            JDataBody databody0 = new JDataBody(EnumJDataType.String, "NSRSBH", inNSRSBH);
            lstData.Add(databody0);

            JDataBody databody2 = new JDataBody(EnumJDataType.String, "XmlContent1", "1");
            lstData.Add(databody2);

            JResult result = new JTransmit(szUrl).PostData(lstData);
            result.Value = SB_CompressStr.UnCompress(result.Value);

            // VerifyCompInfo runs before the Flag test. A "0" or "1" reply therefore throws out of
            // this method to the caller instead of returning false, and no file is written.
            VerifyCompInfo(result.Value);

            if (result.Flag == EnumJFlag.Ok)
            {
                StreamWriter sw = new StreamWriter(inTempFilePath, false, Encoding.GetEncoding("utf-8"));
                sw.Write(result.Value);
                sw.Close();
            }
            else
            {
                Log.Error(new Exception(result.Value));
                return false;
            }

            return true;
        }

        public void VerifyCompInfo(string inValue)
        {
            // The reply is trimmed first, so "1" followed by a line break still matches. Any
            // longer text, such as a full document, falls to default and passes.
            switch (inValue.Trim())
            {
                case "0":
                    throw new Exception("该纳税人尚未开户。");
                case "1":
                    throw new Exception("服务器导出XML文件失败。");
                default:
                    break;
            }
        }
    }
}
