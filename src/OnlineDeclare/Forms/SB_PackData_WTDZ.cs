/*
 * Builds the XML request for the WTDZ report from a template file and returns its text. GetBwData
 * picks a period name, then fills the nsrxxForm header and the wtdzskbgbGrid rows from the saved
 * 1501 record. Next it either fills wtdzskmxbgbGrid from the saved 1502 record, or removes that
 * grid when IfExistsBxxSel(1502, period) returns false. Finally it fills slxxform, removes
 * swsxzybgb and lets WriteSBFS set sbfsDm. Both grids grow by cloning their first row and are then
 * filled by index, so cloning must come before the fill loops.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 委托代征
    /// </summary>
    public class SB_PackData_WTDZ : ISB_PackData
    {
        #region ISB_PackData 成员

        /// <summary>
        /// 获取表文数据
        /// </summary>
        /// <returns></returns>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
           List<string> FileNameList = new List<string>();
            string xmlPath = string.Empty;
            string ZipPath = System.Windows.Forms.Application.StartupPath + "\\Temp_OD_SB";
            string ySktjKsrq = string.Empty;

            // Only Month uses a separate helper, OD_SB_WTDZSKMonth(); Season and any other value
            // use the season and year strings. ySktjKsrq holds this period name and is the lookup
            // key for both saved records and for IfExistsBxxSel.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                ySktjKsrq = OD_SB_Date.OD_SB_WTDZSKMonth();
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                ySktjKsrq = OD_SB_Date.SeasonString;
            }
            else
            {
                ySktjKsrq = OD_SB_Date.YearString;
            }


            Sys_Comp pCurrentComp = PublicInfo.Sys_Comp;


            string addres = "";
            


            XmlDocument xmlDoc = new XmlDocument();
            XmlNode cdata = null;

            // The template is loaded fresh on each call, so the clone counts below start from the
            // template's own rows.
            xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\WTDZ.xml"));


            XmlNodeList xnodelist = xmlDoc.GetElementsByTagName("nsrxxForm"); //nsrxxForm
            // Only the first nsrxxForm element is filled. If the template lacks one, subxmlnode is
            // null and the header writes throw.
            XmlNode subxmlnode = xnodelist.Item(0);

            // A null result skips both the header and the first grid, leaving their template
            // values, but the method carries on; only the 1502 path throws.
            Model.OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(pCurrentComp.NSRSBH, 1501, ySktjKsrq);
            if (model != null)
            {
              IList<Model.OD_WTDZSK_BGB> od_wtdzsk_bgb_list = BLLFactory.BLLInstance.CreateOD_WTDZSK_BGB().GetModelList("BXH="+model.BXH);
                subxmlnode.ChildNodes[0].InnerText = pCurrentComp.NSRSBH;
                subxmlnode.ChildNodes[1].InnerText = pCurrentComp.NSRMC;
                subxmlnode.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                DateTime now = DateTime.Now;
                // Children 3 and 4 come from the system clock, not from inMSY: the first of the
                // current month, and the day before the first of next month. For example, in a
                // 30-day month the range runs from day 1 to day 30.
                DateTime firstDayOfCurMonth =new DateTime(now.Year,now.Month,1);
                DateTime lastDayOfCurMonth = firstDayOfCurMonth.AddMonths(1).AddDays(-1);
                subxmlnode.ChildNodes[3].InnerText = firstDayOfCurMonth.ToString("yyyy-MM-dd");
                subxmlnode.ChildNodes[4].InnerText = lastDayOfCurMonth.ToString("yyyy-MM-dd");
                subxmlnode.ChildNodes[5].InnerText = pCurrentComp.FxDjxh.ToString();
                subxmlnode.ChildNodes[6].InnerText = "";
                subxmlnode.ChildNodes[7].InnerText = "";
                subxmlnode.ChildNodes[8].InnerText = "";
                // Child 9 is a fixed "Y"; children 6 to 8 and 10 are cleared.
                subxmlnode.ChildNodes[9].InnerText = "Y";
                subxmlnode.ChildNodes[10].InnerText = "";
            }
            // The grid is located whether or not the record exists; with no record it keeps the
            // template rows.
            cdata =SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb/wtdzskbgbGrid");
            if (model != null)
            {
                // The rows are queried again with the same BXH filter as in the header block.
                IList<Model.OD_WTDZSK_BGB> od_wtdzsk_bgb_list = BLLFactory.BLLInstance.CreateOD_WTDZSK_BGB().GetModelList("BXH="+model.BXH);
                // Prepends Count - 2 deep copies of the first row, since XmlNode.Clone copies the
                // whole subtree. For example, 5 records add 3 rows, while 0, 1 or 2 records add
                // none.
                for (int i = 0; i < od_wtdzsk_bgb_list.Count - 2; i++)
                {
                    cdata.InsertBefore(cdata.ChildNodes[0].Clone(), cdata.ChildNodes[0]);
                }
                // Record i fills row i for i from 0 to Count - 2, so 5 records fill rows 0 to 3.
                // Rows inserted above hold copies of row 0's template content until they are
                // written.
                for (int i = 0; i < od_wtdzsk_bgb_list.Count-1; i++)
                {
                    if (od_wtdzsk_bgb_list[i].SSHY.ToString() != "" || od_wtdzsk_bgb_list[i].SSHY.ToString() != null)
                    {
                        // Split(' ')[0] keeps the text before the first space, so "A B" writes
                        // "A"; a value with no space is written whole.
                        string[] sps = od_wtdzsk_bgb_list[i].SSHY.ToString().Split(' ');
                        cdata.ChildNodes[i].ChildNodes.Item(0).InnerText = sps[0];
                    }
                    if (od_wtdzsk_bgb_list[i].ZSXM.ToString() != "" || od_wtdzsk_bgb_list[i].ZSXM.ToString() != null)
                    {
                        string[] sps = od_wtdzsk_bgb_list[i].ZSXM.ToString().Split(' ');
                        cdata.ChildNodes[i].ChildNodes.Item(1).InnerText = sps[0];
                    }
                    if (od_wtdzsk_bgb_list[i].ZSPM.ToString() != "" || od_wtdzsk_bgb_list[i].ZSPM.ToString() != null)
                    {
                        string[] sps = od_wtdzsk_bgb_list[i].ZSPM.ToString().Split(' ');
                        cdata.ChildNodes[i].ChildNodes.Item(2).InnerText = sps[0];
                    }
                    cdata.ChildNodes[i].ChildNodes.Item(3).InnerText = od_wtdzsk_bgb_list[i].Flag1.ToString();
                    // Keeps the first ten characters of the value's string form; a string shorter
                    // than ten characters makes Substring throw.
                    cdata.ChildNodes[i].ChildNodes.Item(4).InnerText = od_wtdzsk_bgb_list[i].BDZRSKSSQQ.ToString().Substring(0, 10);
                    cdata.ChildNodes[i].ChildNodes.Item(5).InnerText = od_wtdzsk_bgb_list[i].BDZRSKSSQZ.ToString().Substring(0, 10);
                    cdata.ChildNodes[i].ChildNodes.Item(6).InnerText = od_wtdzsk_bgb_list[i].YDZSE.ToString();
                    cdata.ChildNodes[i].ChildNodes.Item(7).InnerText = od_wtdzsk_bgb_list[i].YJDZSE.ToString();
                    cdata.ChildNodes[i].ChildNodes.Item(8).InnerText = od_wtdzsk_bgb_list[i].DZHS.ToString();
                    cdata.ChildNodes[i].ChildNodes.Item(9).InnerText = od_wtdzsk_bgb_list[i].JMSE.ToString();
                    cdata.ChildNodes[i].ChildNodes.Item(10).InnerText = od_wtdzsk_bgb_list[i].SL.ToString();
                    cdata.ChildNodes[i].ChildNodes.Item(11).InnerText = od_wtdzsk_bgb_list[i].JSYJ.ToString();
                    cdata.ChildNodes[i].ChildNodes.Item(12).InnerText = od_wtdzsk_bgb_list[i].YJSK.ToString();
                }
            }
            // In the true branch the detail grid is filled, or the method throws if the 1502
            // record is missing. In the false branch the detail grid is removed from the document.
            bool xxbz = new OD_SB_Declare().IfExistsBxxSel(1502, ySktjKsrq);
            if (xxbz)
            {
                cdata = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb/wtdzskmxbgbGrid");
                // Looked up with the same company and period name as the 1501 record.
                Model.OD_BB_BSY model1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1502, ySktjKsrq);
                IList<Model.OD_WTDZSK_MXBGB> od_wtdzsk_mxbx_list=null;
                // A true IfExistsBxxSel with no saved 1502 record reaches the else and throws,
                // naming the unsaved report.
                if (model1 != null)
                {
                    od_wtdzsk_mxbx_list = BLLFactory.BLLInstance.CreateOD_WTDZSK_MXBGB().GetModelList("BXH="+model1.BXH);
                    // Same growth rule as the first grid: Count - 2 copies of row 0 are inserted
                    // at the top.
                    for (int i = 0; i < od_wtdzsk_mxbx_list.Count - 2; i++)
                    {
                        cdata.InsertBefore(cdata.ChildNodes[0].Clone(), cdata.ChildNodes[0]);
                    }
                    for (int i = 0; i < od_wtdzsk_mxbx_list.Count - 1; i++)
                    {
                        // Child 0 is a 1-based sequence number, so i = 0 writes "1".
                        cdata.ChildNodes[i].ChildNodes.Item(0).InnerText = (i + 1).ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(1).InnerText = od_wtdzsk_mxbx_list[i].BDZNSRSBH.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(2).InnerText = od_wtdzsk_mxbx_list[i].BDZCBSBH.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(3).InnerText = od_wtdzsk_mxbx_list[i].BDZNSRMC.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(4).InnerText = od_wtdzsk_mxbx_list[i].BDZCBMC.ToString();
                        if (od_wtdzsk_mxbx_list[i].Flag2.ToString() != "" || od_wtdzsk_mxbx_list[i].Flag2.ToString() != null)
                        {
                            // Flag2 is cut at its first space, like the code fields.
                            string[] sps = od_wtdzsk_mxbx_list[i].Flag2.ToString().Split(' ');
                            cdata.ChildNodes[i].ChildNodes.Item(5).InnerText = sps[0];
                        }
                        cdata.ChildNodes[i].ChildNodes.Item(6).InnerText = od_wtdzsk_mxbx_list[i].Flag3.ToString();
                       

                        // SSHY, ZSXM and ZSPM go to children 7 to 9 here, after the identifying
                        // fields in children 1 to 6, whereas in the first grid they sit at 0 to 2.
                        if (od_wtdzsk_mxbx_list[i].SSHY.ToString() != "" || od_wtdzsk_mxbx_list[i].SSHY.ToString() != null)
                        {
                            string[] sps = od_wtdzsk_mxbx_list[i].SSHY.ToString().Split(' ');
                            cdata.ChildNodes[i].ChildNodes.Item(7).InnerText = sps[0];
                        }
                        if (od_wtdzsk_mxbx_list[i].ZSXM.ToString() != "" || od_wtdzsk_mxbx_list[i].ZSXM.ToString() != null)
                        {
                            string[] sps = od_wtdzsk_mxbx_list[i].ZSXM.ToString().Split(' ');
                            cdata.ChildNodes[i].ChildNodes.Item(8).InnerText = sps[0];
                        }
                        if (od_wtdzsk_mxbx_list[i].ZSPM.ToString() != "" || od_wtdzsk_mxbx_list[i].ZSPM.ToString() != null)
                        {
                            string[] sps = od_wtdzsk_mxbx_list[i].ZSPM.ToString().Split(' ');
                            cdata.ChildNodes[i].ChildNodes.Item(9).InnerText = sps[0];
                        }
                        cdata.ChildNodes[i].ChildNodes.Item(10).InnerText = od_wtdzsk_mxbx_list[i].ZSZM.ToString();
                        // SKSSQQ and SKSSQZ, like the dates in the first grid, need at least ten
                        // characters in their string form.
                        cdata.ChildNodes[i].ChildNodes.Item(11).InnerText = od_wtdzsk_mxbx_list[i].SKSSQQ.ToString().Substring(0,10);
                        cdata.ChildNodes[i].ChildNodes.Item(12).InnerText = od_wtdzsk_mxbx_list[i].SKSSQZ.ToString().Substring(0,10);
                        cdata.ChildNodes[i].ChildNodes.Item(13).InnerText = od_wtdzsk_mxbx_list[i].JSYJ.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(14).InnerText = od_wtdzsk_mxbx_list[i].SL.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(15).InnerText = od_wtdzsk_mxbx_list[i].YDZSE.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(16).InnerText = od_wtdzsk_mxbx_list[i].YJDZSE.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(17).InnerText = od_wtdzsk_mxbx_list[i].JMSE.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(18).InnerText = od_wtdzsk_mxbx_list[i].DZHS.ToString();
                        // 完税凭证 字符串
                        if (od_wtdzsk_mxbx_list[i].SYBZ.ToString() != "" || od_wtdzsk_mxbx_list[i].SYBZ.ToString() != null)
                        {
                            string[] sps = od_wtdzsk_mxbx_list[i].SYBZ.ToString().Split(' ');
                            cdata.ChildNodes[i].ChildNodes.Item(19).InnerText = sps[0];
                        }
                        cdata.ChildNodes[i].ChildNodes.Item(20).InnerText = od_wtdzsk_mxbx_list[i].SYBH.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(21).InnerText = od_wtdzsk_mxbx_list[i].SYZL.ToString();
                        // Children 22, 24, 25 and 29 to 33 are written empty, and child 26 is a
                        // fixed "Y".
                        cdata.ChildNodes[i].ChildNodes.Item(22).InnerText ="";
                        if (od_wtdzsk_mxbx_list[i].Flag4.ToString() != "" || od_wtdzsk_mxbx_list[i].Flag4.ToString() != null)
                        {
                            // Unlike the fields around it, Flag4 is copied whole, without
                            // splitting at a space.
                            cdata.ChildNodes[i].ChildNodes.Item(23).InnerText = od_wtdzsk_mxbx_list[i].Flag4.ToString();
                        }
                        cdata.ChildNodes[i].ChildNodes.Item(24).InnerText ="";
                        cdata.ChildNodes[i].ChildNodes.Item(25).InnerText="";

                        cdata.ChildNodes[i].ChildNodes.Item(26).InnerText="Y";
                        cdata.ChildNodes[i].ChildNodes.Item(27).InnerText = od_wtdzsk_mxbx_list[i].DWSE.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(28).InnerText = od_wtdzsk_mxbx_list[i].YNSE.ToString();
                        cdata.ChildNodes[i].ChildNodes.Item(29).InnerText = "";
                        cdata.ChildNodes[i].ChildNodes.Item(30).InnerText = "";
                        cdata.ChildNodes[i].ChildNodes.Item(31).InnerText = "";
                        cdata.ChildNodes[i].ChildNodes.Item(32).InnerText = "";
                        cdata.ChildNodes[i].ChildNodes.Item(33).InnerText = "";
                        cdata.ChildNodes[i].ChildNodes.Item(34).InnerText = od_wtdzsk_mxbx_list[i].YJSK.ToString();
                        if (od_wtdzsk_mxbx_list[i].JMXZDM.ToString() != "" || od_wtdzsk_mxbx_list[i].JMXZDM.ToString() != null)
                        {
                            string[] sps = od_wtdzsk_mxbx_list[i].JMXZDM.ToString().Split(' ');
                            cdata.ChildNodes[i].ChildNodes.Item(35).InnerText = sps[0];
                        }
                        cdata.ChildNodes[i].ChildNodes.Item(36).InnerText="";
                        string jmxzmc = "";
                        // Flag5 is checked for null and empty before splitting, so a missing value
                        // writes an empty string instead of throwing. Otherwise the text before
                        // its first space is used.
                        if (od_wtdzsk_mxbx_list[i].Flag5 == null || od_wtdzsk_mxbx_list[i].Flag5.Length == 0)
                        {
                            jmxzmc = "";
                        }
                        else
                        {
                            string[] sps = od_wtdzsk_mxbx_list[i].Flag5.Split(' ');
                            jmxzmc = sps[0];
                        }
                        cdata.ChildNodes[i].ChildNodes.Item(37).InnerText = jmxzmc;
                        // Flag6 and Flag7 are assigned as they are, without splitting.
                        cdata.ChildNodes[i].ChildNodes.Item(38).InnerText = od_wtdzsk_mxbx_list[i].Flag6;
                        cdata.ChildNodes[i].ChildNodes.Item(39).InnerText = od_wtdzsk_mxbx_list[i].Flag7;
                    }
                }
                else
                    throw new Exception("你有选择要申报的报表没有保存！\r\n委托代征税款明细报告表！");
            }
            else 
            {
                // When there is no detail data, the whole wtdzskmxbgbGrid element is removed from
                // wtdzskmxbbgb, so the request carries no detail rows.
                XmlNode xn1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb");
                XmlNode xn2= SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb/wtdzskmxbgbGrid");
                xn1.RemoveChild(xn2);
              
            }
            // slxxform is filled on every path: child 0 gets a fixed string, child 1 the company's
            // ZGSWJG and child 2 today's date.
            cdata = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wtdzsbSbbdxxVO/wtdzskmxbbgb/slxxform");
            cdata.ChildNodes.Item(0).InnerText = "12300gdfwt0";
            cdata.ChildNodes.Item(1).InnerText = pCurrentComp.ZGSWJG;
            cdata.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            // swsxzybgb is removed from wtdzsbSbbdxxVO on every call, whatever the saved data.
            XmlNode cdata1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wtdzsbSbbdxxVO");
            XmlNode cdata2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wtdzsbSbbdxxVO/swsxzybgb");
            cdata1.RemoveChild(cdata2);
            // Runs after all other filling and sets the first sbfsDm element anywhere in the
            // document.
            WriteSBFS(xmlDoc);
            xmlPath = ZipPath + "\\" + Report_CRC_Control_Name.OD_ZZ_ReportName;
            FileNameList.Add(xmlPath);
            // Returns the filled document as text; no file is written here.
            return xmlDoc.InnerXml;
        }
        /// <summary>
        /// 写入申报方式
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // OD_SB_SBFS 1 writes "32" and 2 writes "34" into the first sbfsDm element. Other
            // values, or no such element, leave the document unchanged.
            if (Common.Model.PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (Common.Model.PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }

        /// <summary>
        /// 克隆子节点
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the first child at the end; the node must have at least one
            // child.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true)); //复制节点  
        }
        private void CloneNode1(XmlNode subxmlnode)
        {
            // Copies the second child instead, so the node needs at least two children.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true)); //复制节点  
        }
        #endregion
    }
}
