using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using System.IO;
using Pelbevio.eTax.TaxManagement.BLL;
using System.Xml;
using System.Web.UI.WebControls;
using System.Web;
using System.Xml.XPath;
using Pelbevio.eTax.TaxManagement.ClassLib;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// Builds the invoice hand-back request: a detail row for each selected line, plus a header
    /// taken from lst_fpjx_zb[0].
    /// </summary>
    public class PackData_FPJX
    {
        private string ls_qnrmc = "";
        private string ls_hnrmc = "";
        private string ls_dm = "";
        private int ls_pos = 0;
        public string ls_cgbs = "";
        public List<SW_SX_FP_JC> lst_fpjx;//发票信息采集
        public List<SW_SX_FP_JC_ZB> lst_fpjx_zb;//发票信息采集_主表
        public List<SW_SX_FP_JC_MX> lst_fpjx_mx;//发票信息采集_明细
        public string GetBwData()
        {
            XmlDocument xmldoc = new XmlDocument();
            //申报报文
            xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_FPJX_Request.xml"));
            Sys_Comp lComp = PublicInfo.Sys_Comp;
            //申报主表
            XmlNode xmlNode_Fist = SBBW_XmlOpr.GetNodeByPath(xmldoc, @"taxML/fpJxsqMxVOList");
            
            // The template's own row stands for the first selected line. A copy is
            // added for each later line whose xz is "True".
            int ls_row = 0;
            for (int i = 0; i <= lst_fpjx_mx.Count - 1; i++)
            {
                // xz is compared through its string form, so only a value that prints exactly as
                // "True" counts as selected.
                if (lst_fpjx_mx[i].xz.ToString() == "True")
                {
                    if (ls_row > 0)
                        xmlNode_Fist.AppendChild(xmlNode_Fist.ChildNodes.Item(0).Clone());
                    ls_row++;

                }
                
            }
            // Grid rows are filled in order, so the n-th row is written from the n-th selected
            // line of lst_fpjx_mx.
            ls_row = 0;
            for (int i = 0; i < lst_fpjx_mx.Count; i++)
            {
                if (lst_fpjx_mx[i].xz.ToString() == "True")
                {
                    // Children 2, 5, 7 and 14 are not set here and keep their template values.
                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(0).InnerText = lst_fpjx_mx[i].fs.ToString();//销售份数fs str精度6
                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(1).InnerText = lst_fpjx_mx[i].fpDm.ToString();//发票代码fpDm str

                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(3).InnerText = lComp.FxSjgsdq;//数据归属地区sjgsdq str

                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(4).InnerText = lst_fpjx_mx[i].fpzlDm.ToString();//发票种类代码fpzlDm str

                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(6).InnerText = SxParm.Entry_Clerk.ToString();//操作人 lrr_dm

                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(8).InnerText = "N";//list增减行列表标志 zjhLbbz
                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(9).InnerText = lst_fpjx_mx[i].je.ToString();//涉及金额 je
                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(10).InnerText = lst_fpjx_mx[i].jxdx.ToString();//增减行 dx
                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(11).InnerText = lst_fpjx_mx[i].fpzzhm.ToString();//发票终止号码 zzhm

                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(12).InnerText = lst_fpjx_mx[i].fpqshm.ToString();//发票起始号码 qshm
                    
                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(13).InnerText = lst_fpjx_mx[i].jxzl.ToString();//业务类型 zl 
                    xmlNode_Fist.ChildNodes[ls_row].ChildNodes.Item(15).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");//操作日期 lrrq
                    ls_row++;
                    
                }
            }

            // The same variable is reused for the header node once the detail grid is done.
            xmlNode_Fist = SBBW_XmlOpr.GetNodeByPath(xmldoc, @"taxML/fpFpJxsqVO");
            xmlNode_Fist.ChildNodes.Item(0).InnerText = lComp.FxSjgsdq;//数据归属地区 sjgsdq
            xmlNode_Fist.ChildNodes.Item(1).InnerText = lComp.FxDjxh;//纳税识别号 nsrsbh
            // lst_fpjx_zb must hold at least one entry, or reading index 0 throws.
            xmlNode_Fist.ChildNodes.Item(3).InnerText = lst_fpjx_zb[0].sqr.ToString();// JXyy.sqr  申请人  sqr
            xmlNode_Fist.ChildNodes.Item(4).InnerText = lst_fpjx_zb[0].sqrq.ToString();// JXyy.sqrq  申请日期 sqrq
            xmlNode_Fist.ChildNodes.Item(5).InnerText = SxParm.Entry_Clerk.ToString();//操作人 lrr_dm
            xmlNode_Fist.ChildNodes.Item(6).InnerText = lComp.FxZgswjDm;//主管税务机关 zgswjDm
            xmlNode_Fist.ChildNodes.Item(7).InnerText = lst_fpjx_zb[0].jxyy.ToString();// JXyy.jxyy   进销原因 jxyy
            xmlNode_Fist.ChildNodes.Item(9).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");// 操作日期 lrrq
            xmlNode_Fist.ChildNodes.Item(10).InnerText = lComp.FxLrrDm;
            return xmldoc.InnerXml;

        }
        //进行克隆操作
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
