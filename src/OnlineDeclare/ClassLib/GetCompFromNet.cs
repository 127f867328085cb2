/*
 * Downloads a taxpayer's data and saves it to a file. GetCompInfo posts the taxpayer number, with
 * XmlContent1 set to "1", to GetXMLAction.do on the host and port held by OD_SB_Method, then
 * unescapes the reply and passes it to VerifyCompInfo. When the flag reports success, it writes
 * the reply to the given path.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Pelbevio.eTax.Common.Http4J;
using System.Xml;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class GetCompFromNet
    {
        public bool GetCompInfo(string inNSRSBH, string inTempFilePath)
        {
            XmlDocument xmlCompInfo = new XmlDocument(); 
            string url = "http://" + OD_SB_Method.NetworkIP + ":" + OD_SB_Method.NetworkPort + "/GetXMLAction.do";           
            List<JDataBody> jdataList = new List<JDataBody>();

            //纳税人识别号
            JDataBody j_zdbz = new JDataBody(EnumJDataType.ParamString, "NSRSBH", inNSRSBH);
            jdataList.Add(j_zdbz);
            JDataBody j_command = new JDataBody(EnumJDataType.ParamString, "XmlContent1", "1");
            jdataList.Add(j_command);
            JResult jresult = new JTransmit(url).PostData(jdataList);

            jresult.Value = Uri.UnescapeDataString(jresult.Value);

            // Runs before the flag is checked, so a reply of "0" or "1", spaces trimmed, throws
            // instead of returning false; any other text passes through.
            VerifyCompInfo(jresult.Value);


            if (jresult.Flag == EnumJFlag.Successful)
            {
                //写入xmlOld 
                System.IO.StreamWriter sw = new System.IO.StreamWriter(inTempFilePath, false, System.Text.Encoding.GetEncoding("GB2312"));//推送临时文件
                sw.Write(jresult.Value);
                sw.Close();

            }
            else
            { Log.Error(new Exception (jresult.Value)); return false; }
            return true;
        }


        public void VerifyCompInfo(string inValue)
        {
            switch (inValue.Trim())
            {
                case "0":
                    throw new Exception("该纳税人尚未开户。");
                case "1":
                    throw new Exception("服务器导出XML文件失败。");

            }
        }
    }
}
