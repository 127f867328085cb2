/*
 * Builds a request XML string by loading a fixed template from the startup folder. It fills three
 * sections of the template in turn: applicant fields, one grid row per entry in Records, and the
 * acceptance section. Applicant and acceptance values come from Records[0]. Every grid row is
 * first cloned from the template's first row and then written by child index. Records must be set
 * and non-empty before GetBwData is called.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Xml;

using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Web;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class RealEstateRequestBuilder
    {
        /// <summary>
        /// Each instance gets a new GUID in "N" format, which is 32 hex digits with no hyphens.
        /// </summary>
        private string lcslid = System.Guid.NewGuid().ToString("N");     //受理ID，用于和后台交互使用(网申)
        /// <summary>
        /// Each entry becomes one grid row. Entry 0 also supplies the applicant and acceptance
        /// fields.
        /// </summary>
        public List<RealEstateTransferRecord> Records;	//保存了界面的原始数据。
        public string ls_lcslid;
        //组织数据生成XML

        /// <summary>
        /// 组织报文数据
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {
            XmlDocument xmlDoc = new XmlDocument();
            List<string> actuals = new List<string>();
            string tempfile = Application.StartupPath + "\\Temp_TS_SB";
            Sys_Comp sys = PublicInfo.Sys_Comp;

            xmlDoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_QSRCZBDCDEZCBG_Request.xml"));
            XmlNode subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/cfbdcdebgVO/cfdezcbgb/sqxxMapVO");
            //申请信息
            subxmlnode.ChildNodes.Item(0).InnerText = Records[0].nsrsbh;
            subxmlnode.ChildNodes.Item(1).InnerText = Records[0].nsrmc;
            subxmlnode.ChildNodes.Item(2).InnerText = Records[0].sqrq;
            subxmlnode.ChildNodes.Item(3).InnerText = Records[0].sqrmc;
            subxmlnode.ChildNodes.Item(4).InnerText = Records[0].djxh;
                   
            subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/cfbdcdebgVO/cfdezcbgb/yysgqkGrid");
            // Appends Count - 1 deep copies of the first row, so the grid ends with Count rows if
            // the template holds one. With 3 records, 2 copies are added and rows 0 to 2 are
            // filled below. Cloning happens before any row is filled, so the copies carry the
            // template's values and not record 0's values.
            for (int i = 0; i < Records.Count - 1; i++)
            {
                subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).Clone());
            }
            for (int i = 0; i < Records.Count; i++)
            {
                // Child indices 12, 18 and 23 to 27 are never written. Those elements keep
                // whatever text the template row had.
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = Records[i].ewbhxh;
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = Records[i].zczldm;
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = Records[i].zcmc;
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = Records[i].bdccqzsh;                   //不动产权证书 
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = Records[i].bdczld;
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = Records[i].zcxh;
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = Records[i].zcyz;
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = Records[i].zcjz;       
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = Records[i].cffsdm;
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = Records[i].cfjg;  

                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = Records[i].jsrnsrsbh;
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = Records[i].jsrnsrmc;
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = Records[i].jsrlxdh;    //联系电话                 
         
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = Records[i].xzqhsf;  //行政区划省份
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = Records[i].xzqhds; //行政区划地市
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(16).InnerText = Records[i].xzqhqx; //行政区划区县
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = Records[i].jdxzdm;//街道乡镇代码
                 subxmlnode.ChildNodes.Item(i).ChildNodes.Item(19).InnerText = Records[i].jsrbgdz;
                 subxmlnode.ChildNodes.Item(i).ChildNodes.Item(20).InnerText = Records[i].jsrzz;
                 subxmlnode.ChildNodes.Item(i).ChildNodes.Item(21).InnerText = Records[i].jzmj;
                 subxmlnode.ChildNodes.Item(i).ChildNodes.Item(22).InnerText = Records[i].sl;
                
                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(28).InnerText = Records[i].sqrq;
            }

            //受理信息
            subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/cfbdcdebgVO/cfdezcbgb/slxxVO");
            // The acceptance section reuses the first record's sqrq, the same value written into
            // the applicant section.
            subxmlnode.ChildNodes.Item(2).InnerText = Records[0].sqrq;

            return xmlDoc.InnerXml;
        }

    /// <summary>
    /// Deep-copies the first child node and appends the copy as the node's last child.
    /// </summary>
    private void CloneNode(XmlNode subxmlnode)
    {
        subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
    }
    }
}
