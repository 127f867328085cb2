/*
 * Builds the WCJYSQ_SB request XML from a template, with one new GUID written as bwid into the
 * header, the certificate block and every service row. GetBwData first scans ServiceLines for the
 * earliest start and latest end date. It writes that span into both the certificate block and the
 * tax-office block, fills header fields from ApplicationHeaders[0] and PublicInfo.Sys_Comp, and
 * turns each service line into one grid row. Both lists must hold at least one entry before the
 * call.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.IO;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_WCJYSQ_SQ
    {
        public List<TS_WCJYSQ> ApplicationHeaders;  //用于主表数据
        public List<TS_WCJYSQ_LW> ServiceLines;  //用于劳务数据

        private string ls_qnrmc = "";
        private string ls_hnrmc = "";
        private string ls_dm = "";
        private int ls_pos = 0;
        public string SuccessFlag = "";

        public string GetBwData()
        {
            DateTime yxqqx = System.DateTime.Now;
            DateTime yxqqz = System.DateTime.Now;
            DateTime yxqx1 = System.DateTime.Now;
            DateTime yxqx2 = System.DateTime.Now;

            string lss_yxqr = "";
            string lss_yxqz = "";
            // A new GUID is made on every call, so repeated calls produce different bwid values.
            string ls_guid = Guid.NewGuid().ToString("N");


            // ServiceLines[0] seeds the span, so an empty list throws here. Convert.ToDateTime
            // parses the yxqq and yxqz text using the current culture.
            yxqqx = System.Convert.ToDateTime(ServiceLines[0].yxqq.ToString());
            yxqqz = System.Convert.ToDateTime(ServiceLines[0].yxqz.ToString());
            for (int i = 0; i < ServiceLines.Count; i++)
            {
                yxqx1 = System.Convert.ToDateTime(ServiceLines[i].yxqq.ToString());
                yxqx2 = System.Convert.ToDateTime(ServiceLines[i].yxqz.ToString());

                if (DateTime.Compare(yxqqx, yxqx1) < 0)
                {

                    lss_yxqr = yxqqx.ToString("yyyy-MM-dd");
                }
                else
                {
                    yxqqx = yxqx1;
                    lss_yxqr = yxqx1.ToString("yyyy-MM-dd");
                }
                if (DateTime.Compare(yxqqz, yxqx2) < 0)
                {
                    yxqqz = yxqx2;
                    lss_yxqz = yxqx2.ToString("yyyy-MM-dd");
                }
                else
                {
                    lss_yxqz = yxqqz.ToString("yyyy-MM-dd");
                }



            }


            // Template children are written by index; indexes that are never assigned keep the
            // template's text.
            XmlDocument xmlDoc = new XmlDocument();
            List<string> lstXmlFileName = new List<string>();
            xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxManagement\\SBMB\\SSSX_WCJYSQ_SB_Request.xml"));
            Sys_Comp SysModel = PublicInfo.Sys_Comp;
            #region 1）	grid：WCJYSQZmInfoEntity 主表信息

            // Child 1 of taxML carries the same GUID that the certificate block and each service
            // row receive.
            XmlNode delret = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");

            delret.ChildNodes.Item(0).InnerText = SysModel.FxDjxh;       //登记序号 
            delret.ChildNodes.Item(1).InnerText = ls_guid;       //bwid
            delret.ChildNodes.Item(2).InnerText = SysModel.FxZgswskfjDm;      //税务机关



            //申报包
            delret = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wjcyzmsqb/zmWcjyhdssglzmxxVO");
            // Index 7 (the year) and index 20 come from the clock; indexes 21 and 22 carry the
            // span computed above, not values from ApplicationHeaders.
            delret.ChildNodes.Item(1).InnerText = SysModel.FxDjxh;
            delret.ChildNodes.Item(2).InnerText = ls_guid;       //bwid
            delret.ChildNodes.Item(3).InnerText = ApplicationHeaders[0].xzqh_dm;//商务地址行政区划
            delret.ChildNodes.Item(4).InnerText = ApplicationHeaders[0].wcjydz;//商务地址
            delret.ChildNodes.Item(5).InnerText = "";
            // The certificate type is fixed at 外证 for every request.
            delret.ChildNodes.Item(6).InnerText = "外证";           //证明类型     
            delret.ChildNodes.Item(7).InnerText = System.DateTime.Now.ToString("yyyy");//年度
            delret.ChildNodes.Item(8).InnerText = "";//没用
            delret.ChildNodes.Item(9).InnerText = "";
            delret.ChildNodes.Item(10).InnerText = "";
            delret.ChildNodes.Item(11).InnerText = "";
            delret.ChildNodes.Item(12).InnerText = "";
            delret.ChildNodes.Item(14).InnerText = ApplicationHeaders[0].jyfs_dm;  //经营方式  
            delret.ChildNodes.Item(15).InnerText = ApplicationHeaders[0].jdxz_dm;  //街道乡镇
            delret.ChildNodes.Item(16).InnerText = "";
            delret.ChildNodes.Item(17).InnerText = "";
            delret.ChildNodes.Item(18).InnerText = "";
            delret.ChildNodes.Item(19).InnerText = "";
            delret.ChildNodes.Item(20).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            delret.ChildNodes.Item(21).InnerText = lss_yxqr; //有效期从
            delret.ChildNodes.Item(22).InnerText = lss_yxqz;//有效期到
            delret.ChildNodes.Item(23).InnerText = ApplicationHeaders[0].htje; //合同总金额
            delret.ChildNodes.Item(25).InnerText = ""; //合同编号
            delret.ChildNodes.Item(27).InnerText = "";
            delret.ChildNodes.Item(28).InnerText = "N";
            delret.ChildNodes.Item(31).InnerText = SxParm.Entry_Clerk.ToString();   //录入人代码
            delret.ChildNodes.Item(32).InnerText = ApplicationHeaders[0].sqrq; //录入日期
            delret.ChildNodes.Item(35).InnerText = SysModel.FxSjgsdq;               //地市
            delret.ChildNodes.Item(36).InnerText = "N";              //区域标志
            delret.ChildNodes.Item(39).InnerText = SysModel.FxZgswjMc;             //主管局名称
            delret.ChildNodes.Item(40).InnerText = "Y";
            delret.ChildNodes.Item(41).InnerText = ApplicationHeaders[0].jyfs_name; //经营方式名称 
            delret.ChildNodes.Item(42).InnerText = ApplicationHeaders[0].sqr;       //申请人名称
            delret.ChildNodes.Item(44).InnerText = "N";              //经办是否不是申请人
            delret.ChildNodes.Item(45).InnerText = SysModel.FxZgswjMc;            //主管局名称
            delret.ChildNodes.Item(46).InnerText = ApplicationHeaders[0].lxr;       //联系人
            delret.ChildNodes.Item(47).InnerText = ApplicationHeaders[0].lxdh;      //联系方式
            delret.ChildNodes.Item(48).InnerText = ApplicationHeaders[0].hy_dm;     //行业代码
            delret.ChildNodes.Item(49).InnerText = "";
            delret.ChildNodes.Item(50).InnerText = ApplicationHeaders[0].htfnsrsbh; //相对方纳税人识别号
            delret.ChildNodes.Item(52).InnerText = ApplicationHeaders[0].htfqymc;   //相对方企业名称一


            // Appends Count-1 deep copies of the first row; for example, 4 service lines give the
            // template row plus 3 copies. Row i is then filled from ServiceLines[i].
            delret = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wjcyzmsqb/insertHwxxGrid");
            for (int i = 1; i <= (ServiceLines.Count - 1); i++)
            {
                delret.AppendChild(delret.ChildNodes.Item(0).Clone());
            }
            for (int i = 0; i < ServiceLines.Count; i++)
            {
                delret.ChildNodes[i].ChildNodes.Item(0).InnerText = "";
                delret.ChildNodes[i].ChildNodes.Item(1).InnerText = "";
                delret.ChildNodes[i].ChildNodes.Item(2).InnerText = SysModel.FxDjxh;
                delret.ChildNodes[i].ChildNodes.Item(3).InnerText = ls_guid;//bwid
                delret.ChildNodes[i].ChildNodes.Item(4).InnerText = ServiceLines[i].yslw.ToString();  //劳务名称 
                delret.ChildNodes[i].ChildNodes.Item(5).InnerText = "0";
                delret.ChildNodes[i].ChildNodes.Item(6).InnerText = ServiceLines[i].lwdd.ToString();   //劳务地点                
                // Row dates are the raw text of yxqq and yxqz, unlike the reformatted yyyy-MM-dd
                // span used in the certificate and tax-office blocks.
                delret.ChildNodes[i].ChildNodes.Item(7).InnerText = ServiceLines[i].yxqq.ToString();  //合同有效期起  
                delret.ChildNodes[i].ChildNodes.Item(8).InnerText = ServiceLines[i].yxqz.ToString(); //合同有效期至 
                delret.ChildNodes[i].ChildNodes.Item(9).InnerText = ServiceLines[i].htje.ToString();    //合同金额
                delret.ChildNodes[i].ChildNodes.Item(10).InnerText = "Y";
                delret.ChildNodes[i].ChildNodes.Item(11).InnerText = SysModel.FxLrrDm;
                // Every row repeats the application date from ApplicationHeaders[0] and the
                // registrant code from Sys_Comp.
                delret.ChildNodes[i].ChildNodes.Item(12).InnerText = ApplicationHeaders[0].sqrq.ToString();
                delret.ChildNodes[i].ChildNodes.Item(13).InnerText = "";
                delret.ChildNodes[i].ChildNodes.Item(14).InnerText = "";
                delret.ChildNodes[i].ChildNodes.Item(15).InnerText = SysModel.FxSjgsdq;


            }

            //核定局
            delret = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/SwjgVO");
            //关联申报包-信息管理
            delret.ChildNodes.Item(0).InnerText = ""; //uuid
            // SwjgVO repeats the span computed across all service lines.
            delret.ChildNodes.Item(1).InnerText = lss_yxqr; //有效期从
            delret.ChildNodes.Item(2).InnerText = lss_yxqz;  //有效期到
            delret.ChildNodes.Item(3).InnerText = "";    //没用
            delret.ChildNodes.Item(4).InnerText = "";       // 没用      
            delret.ChildNodes.Item(5).InnerText = SysModel.FxLrrDm; //经办人代码
            delret.ChildNodes.Item(6).InnerText = ApplicationHeaders[0].sqr;  //经办人姓名
            delret.ChildNodes.Item(7).InnerText = SysModel.FxZgswjDm;  //主管税务局代码
            delret.ChildNodes.Item(8).InnerText = SysModel.FxZgswjMc;  //主管税务局名称
            delret.ChildNodes.Item(9).InnerText = ApplicationHeaders[0].sqrq; //经办日期
            delret.ChildNodes.Item(10).InnerText = "";//没用
            delret.ChildNodes.Item(11).InnerText = "";  //没用
            delret.ChildNodes.Item(12).InnerText = "";//没用
            delret.ChildNodes.Item(13).InnerText = "";   //没用
            delret.ChildNodes.Item(14).InnerText = "";  //没用
            delret.ChildNodes.Item(15).InnerText = ApplicationHeaders[0].htfnsrsbh; //对方纳税人识别号
            delret.ChildNodes.Item(16).InnerText = "";  //没用
            delret.ChildNodes.Item(17).InnerText = ApplicationHeaders[0].htfqymc; //对方企业
            #endregion

            return xmlDoc.InnerXml;
        }



        /// <summary>
        /// Appends a deep copy of the node's first child; the node must already have at least one
        /// child.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));//克隆节点
        }
    }
}
