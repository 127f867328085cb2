/*
 * Backs the frmSX_FP_GS form. It checks the remote service for an existing pending request, loads
 * the operator details and the list of rows into the spread sheet at start, builds and submits the
 * request XML from the form's lists, and checks each row's count and start number as the row is
 * edited. Each remote exchange fills an SQL string or an XML template from TaxManagement\SBMB
 * under the startup folder. It passes that through SB_CompressStr.Compress and sends it with a
 * service code through SxSoapClient.Submit_Request; wherever the reply in sr.Value is read, it is
 * parsed as XML only when sr.Flag is true. LoadFormData calls Get_bsr_info first, because it
 * copies the cs_bsrxm, cs_bsr_zjlx and cs_bsr_zjhm fields that Get_bsr_info sets into the sheet.
 * GetBwData_CSH reads lst1_fpgs_zb and lst1_fpjx, so both must be filled before it runs.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_FP_GS : Form
    {
        /// <summary>
        /// Returns "1" when the reply holds at least one jmbaGridlb row, after showing a warning
        /// and closing the wait form. Returns "0" when the call fails or finds no rows.
        /// </summary>
        private string CheckExistingPendingTask()
        {
            string Get_Value = "";
            Sys_Comp jvP = PublicInfo.Sys_Comp;
            string StrCurYear = System.DateTime.Now.ToString("yyyy-MM-dd");
            string StrCurMonth = System.DateTime.Now.ToString("yyyy-MM-dd");
            System.Text.StringBuilder cSql1 = new System.Text.StringBuilder();
            // Only rows whose clzt is '05' or '07' and whose swsxdm is '0163' are matched. The
            // joins on djxh and ywlsh tie each t row to its a row.
            cSql1.Append("select a.clzt   clztdm,a.tjsj   sj,'','','','','','' from etax.sw_sx_BCFPGSHSNSRSQ t,etax.sw_sx_bsy a  ");
            cSql1.Append("where t.djxh = a.djxh and (a.clzt = '05' or a.clzt = '07') and  ");
            // Single quotes in FxDjxh are doubled before being spliced into the SQL text, and a
            // null FxDjxh becomes an empty string.
            cSql1.Append(" t.djxh= '" + (jvP.FxDjxh ?? "").Replace("'", "''") + "' and a.swsxdm='0163' and t.ywlsh=a.ywlsh ");
            SxResult sr = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(cSql1.ToString()));
            string SWXZCX = "0";
            if (sr.Flag == true)
            {
                XmlDocument tx1 = new XmlDocument();
                tx1.LoadXml(sr.Value);
                XmlDocument tx2 = new XmlDocument() { InnerXml = tx1.InnerXml };
                XmlNode RevValue = SBBW_XmlOpr.GetNodeByPath(tx2, @"tiripPackage/returnState/returnMessage");
                XmlElement oRootElement = tx1.DocumentElement;
                // Each jmbaGridlb element is one result row: its aa child is tested against "05",
                // and its bb child is shown in the message.
                XmlNodeList nodeList = oRootElement.GetElementsByTagName("jmbaGridlb");
                if (nodeList.Count > 0)
                {
                    string ywtj = "";
                    string ywdh = "";
                    string zt = "";
                    // Each pass overwrites ywtj and zt, so the warning names only the last row:
                    // with two rows, the values of the second are shown.
                    foreach (XmlNode xmlNodebbbb in nodeList)
                    {
                        XmlNodeList nodeList1 = ((XmlElement)xmlNodebbbb).GetElementsByTagName("bb");
                        XmlNodeList nodeList2 = ((XmlElement)xmlNodebbbb).GetElementsByTagName("aa");
                        if (nodeList2[0].InnerText == "05")
                        {
                            zt = "等待预审";
                        }
                        else
                        {
                            zt = "审批中";
                        }
                        ywtj = nodeList1[0].InnerText;
                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + "您在" + ywtj + "已存在【发票缴销】待办信息,当前状态【" + zt + "】");

                    // The wait form is closed only on the "1" path; the "0" path leaves it as it
                    // was.
                    WaitFormService.CloseWaitForm();

                    return Get_Value = "1";
                }
            }
            return Get_Value = "0";
        }
        //页面初始化
        private void LoadFormData()
        {
            // Any exception in the lookups, the template load or the reply parsing ends in a
            // single warning with the exception's message. Cells written before the failure keep
            // their new text.
            try
            {
                // Must run first, because the cells filled below take cs_bsrxm, cs_bsr_zjlx and
                // cs_bsr_zjhm, which it sets.
                Get_bsr_info();
                Sys_Comp jvP1 = PublicInfo.Sys_Comp;
                // Column 2 of the last row is handed to FpSOperater.SetComLstCodeNameTSDATA with
                // the "sfzjlx" key before cs_bsr_zjlx is put there through Value rather than Text.
                FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, (fpSpread1.ActiveSheet.RowCount - 1), 2, "sfzjlx");

                fpSpread1.ActiveSheet.Cells[1, 1].Text = jvP1.NSRSBH.ToString();
                fpSpread1.ActiveSheet.Cells[1, 5].Text = jvP1.NSRMC.ToString();
                // The last two rows hold the operator: row RowCount-2 gets the name and today's
                // date in columns 2 and 7, and row RowCount-1 gets the id type and number. With 20
                // rows, these are rows 18 and 19.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text = cs_bsrxm;
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Value = cs_bsr_zjlx;
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Text = cs_bsr_zjhm;
                string xmlmbnr = "";
                int i = 0;
                XmlDocument xmlDocument = new XmlDocument();
                List<string> lstparm = new List<string>();
                xmlDocument.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_FPJC_CSH.xml"));
                XmlNode rootnode = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML");
                // The first child under taxML receives FxDjxh, so the template's element order,
                // not an element name, decides which field is filled.
                rootnode.ChildNodes.Item(0).InnerText = jvP1.FxDjxh;
                xmlmbnr = xmlDocument.InnerXml;
                SxResult sr = new SxSoapClient().Submit_Request("SJJZ.FP.CXNSRFPJC.Commom", SB_CompressStr.Compress(xmlmbnr));
                XmlDocument csxml = new XmlDocument();

                if (sr.Flag == true)
                {
                    xmlDocument.LoadXml(sr.Value);
                    // The reply is saved as FPGS.XML under TaxManagement in the startup folder,
                    // replacing any earlier file, then loaded again for parsing.
                    xmlDocument.Save(Application.StartupPath + @"\TaxManagement\FPGS.XML");
                    xmlDocument.LoadXml(sr.Value);
                    XmlElement oRootElement = xmlDocument.DocumentElement;
                    List<SW_SX_FP_GS_MX> lstModel_Hdmx = new List<SW_SX_FP_GS_MX>();
                    XmlNodeList nodeList = oRootElement.GetElementsByTagName("fpNsrfpjcVOListlb");
                    // Each fpNsrfpjcVOListlb element becomes one SW_SX_FP_GS_MX. If a child tag is
                    // missing, the indexer returns null and InnerText throws; the outer catch then
                    // shows a warning, and lst_fpgs_mx stays unchanged.
                    foreach (XmlNode xmlNode in nodeList)
                    {
                        i = i + 1;
                        XmlNodeList nodeList1 = ((XmlElement)xmlNode).GetElementsByTagName("fpzlDm");
                        XmlNodeList nodeList2 = ((XmlElement)xmlNode).GetElementsByTagName("fpzlmc");
                        XmlNodeList nodeList3 = ((XmlElement)xmlNode).GetElementsByTagName("fpDm");
                        XmlNodeList nodeList4 = ((XmlElement)xmlNode).GetElementsByTagName("fpdmmc");
                        XmlNodeList nodeList5 = ((XmlElement)xmlNode).GetElementsByTagName("jldwDm");
                        XmlNodeList nodeList6 = ((XmlElement)xmlNode).GetElementsByTagName("fs");
                        XmlNodeList nodeList7 = ((XmlElement)xmlNode).GetElementsByTagName("fpqshm");
                        XmlNodeList nodeList8 = ((XmlElement)xmlNode).GetElementsByTagName("fpzzhm");

                        SW_SX_FP_GS_MX Model_Hdmx = new SW_SX_FP_GS_MX();
                        // fpqshm1 and fpzzhm1 start with the same text as fpqshm and fpzzhm.
                        Model_Hdmx = new SW_SX_FP_GS_MX() { fpzlDm = nodeList1[0].InnerText, fpzlmc = nodeList2[0].InnerText, fpDm = nodeList3[0].InnerText, fpdmmc = nodeList4[0].InnerText, jldwDm = nodeList5[0].InnerText, fs = nodeList6[0].InnerText, fpqshm = nodeList7[0].InnerText, fpzzhm = nodeList8[0].InnerText, fpqshm1 = nodeList7[0].InnerText, fpzzhm1 = nodeList8[0].InnerText };
                        lstModel_Hdmx.Add(Model_Hdmx);
                    }
                    // lst_fpgs_mx is replaced as a whole; with no matching elements, it becomes an
                    // empty list.
                    lst_fpgs_mx = lstModel_Hdmx;
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + sr.Value);
                    // On a failed query, tsbAddLine, tsbDeleteLine and tsbSave are disabled after
                    // the server's text is shown.
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Puts G3_djxh into the first child under taxML, sends the template under
        /// SJJZ.DJ.BGXMMCX.Commom and sets the three cs_bsr fields from the reply.
        /// </summary>
        private void Get_bsr_info()
        {
            string cxmlmbnr1 = "";
            string cs_bases_sb_xml = "";
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_BGDJ_CSH_Request.xml"));
                XmlNode rootnode = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML");
                rootnode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
                cxmlmbnr1 = xmlDocument.InnerXml;

                XmlDocument csxml1 = new XmlDocument();
                SxResult sr = new SxSoapClient().Submit_Request("SJJZ.DJ.BGXMMCX.Commom", SB_CompressStr.Compress(cxmlmbnr1));
                if (sr.Flag == true)
                {
                    xmlDocument.LoadXml(sr.Value);


                    XmlElement oRootElement = xmlDocument.DocumentElement;
                    XmlNodeList nodeList = oRootElement.GetElementsByTagName("bgcxDJSwdjbxxVO");

                    // With several bgcxDJSwdjbxxVO elements, the last one decides the fields; with
                    // none, all three keep their earlier values.
                    foreach (XmlNode xmlNode in nodeList)
                    {
                        XmlNodeList nodeList1 = ((XmlElement)xmlNode).GetElementsByTagName("bsrxm");
                        XmlNodeList nodeList2 = ((XmlElement)xmlNode).GetElementsByTagName("bsrsfzjzlDm");
                        XmlNodeList nodeList3 = ((XmlElement)xmlNode).GetElementsByTagName("bsrsfzjhm");
                        // Only an element with exactly one bsrxm child is read. Otherwise the two
                        // id fields are cleared, but cs_bsrxm keeps its earlier value.
                        if (nodeList1.Count == 1)
                        {
                            try
                            {
                                cs_bsrxm = nodeList1[0].InnerText.ToString();
                            }
                            catch
                            {
                                cs_bsrxm = "";
                            }
                            // A missing bsrsfzjhm or bsrsfzjzlDm child makes the indexer return
                            // null and InnerText throw, so each field falls back to an empty
                            // string on its own.
                            try
                            {
                                cs_bsr_zjhm = nodeList3[0].InnerText;
                            }
                            catch
                            {
                                cs_bsr_zjhm = "";
                            }
                            try
                            {
                                cs_bsr_zjlx = nodeList2[0].InnerText;
                            }
                            catch
                            {
                                cs_bsr_zjlx = "";
                            }
                        }
                        else
                        {
                            cs_bsr_zjhm = "";
                            cs_bsr_zjlx = "";
                        }
                    }
                }
                else
                {
                    // On a failed call, the server's text is shown and the id fields are cleared;
                    // cs_bsrxm is left as it was.
                    cs_bsr_zjhm = "";
                    cs_bsr_zjlx = "";
                    MessageEx.ShowWarnMsg(sr.Value);
                    cs_bases_sb_xml = sr.Value;
                    return;
                }
            }
            catch
            {
                // An exception while loading, sending or parsing clears the two id fields before
                // the warning.
                cs_bsr_zjhm = "";
                cs_bsr_zjlx = "";
                MessageEx.ShowWarnMsg(cs_bases_sb_xml);
            }


        }
        /// <summary>
        /// Calls location() and then renumbers column 0 from 1 for rows cj_count + 2 through the
        /// last row. With cj_count 3 and 10 rows, rows 5 to 9 get 1 to 5.
        /// </summary>
        private void Clear()
        {
            int j = 0;
            location();
            for (int i = cj_count + 2; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                j = j + 1;
                fpSpread1.ActiveSheet.Cells[i, 0].Text = j.ToString();
            }
        }
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {

        }
        /// <summary>
        /// Maps a display text to its code: the first two texts give one-digit codes and the rest
        /// give two-digit codes. Any unlisted text, including null, falls to default and gives an
        /// empty string.
        /// </summary>
        private static string TextToCodeinfo(string Text)
        {
            string txt = Text;
            switch (txt)
            {
                case "空白票":
                    return "1";
                case "存根联":
                    return "2";
                case "该换版":
                    return "01";
                case "次版":
                    return "02";
                case "次票":
                    return "03";
                case "空白发票到期缴销":
                    return "06";
                case "变更、注销登记":
                    return "08";
                case "取消一般纳税人资格":
                    return "09";
                case "没收发票":
                    return "10";
                case "流失空白发票缴销":
                    return "11";
                case "关、停、并、转、吊":
                    return "15";
                case "外省、自治区、直辖市来本辖区从事临时经营活动的单位个人发票缴销":
                    return "16";
                case "其他":
                    return "99";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Maps one of the five codes "0610" to "0614" to its unit text; any other code, or null,
        /// gives an empty string.
        /// </summary>
        private static string CodeToTextinfo(string Text)
        {
            string txt = Text;
            switch (txt)
            {
                case "0610":
                    return "份";
                case "0611":
                    return "组";
                case "0612":
                    return "本";
                case "0613":
                    return "箱";
                case "0614":
                    return "卷";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Fills SSSX_FPGS_YZ.xml, submits it under SJJZ.FP.XJFPGSHSNSRSQYWJK.Commom and returns
        /// the filled XML text itself, uncompressed, rather than the reply.
        /// </summary>
        public string GetBwData_CSH()
        {
            string strUUID = "";
            int IIndex = 0;
            // strlcUUID goes into every detail element, and strRequestID goes into the header and
            // every detail element. Both are 32 hex digits without hyphens because of format "N".
            string strlcUUID = System.Guid.NewGuid().ToString("N");
            XmlDocument xmlDocument = new XmlDocument();
            List<string> lstparm = new List<string>();

            string strRequestID = System.Guid.NewGuid().ToString("N");
            //保存企业申报表
            xmlDocument.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_FPGS_YZ.xml"));

            //具体业务填写

            Sys_Comp jvP1 = PublicInfo.Sys_Comp;

            //申报提交信息
            XmlNode rootnode = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML");

            //发票挂失报表
            rootnode = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML/gsshsqbgVO");
            // Header fields are written by child position under gsshsqbgVO, so positions 3, 4, 6,
            // 9, 10, 14 and 15 keep the template's text. lst1_fpgs_zb must hold at least one item,
            // and only the first one is used.
            rootnode.ChildNodes.Item(0).InnerText = jvP1.FxSjgsdq;
            rootnode.ChildNodes.Item(1).InnerText = jvP1.FxDjxh;
            rootnode.ChildNodes.Item(2).InnerText = lst1_fpgs_zb[0].gssm.ToString();

            rootnode.ChildNodes.Item(5).InnerText = lst1_fpgs_zb[0].jbr.ToString();
            rootnode.ChildNodes.Item(7).InnerText = lst1_fpgs_zb[0].bgrq.ToString();
            rootnode.ChildNodes.Item(8).InnerText = strRequestID;
            rootnode.ChildNodes.Item(11).InnerText = jvP1.FxZgswjDm;
            rootnode.ChildNodes.Item(12).InnerText = SxParm.Entry_Clerk.ToString();
            rootnode.ChildNodes.Item(13).InnerText = lst1_fpgs_zb[0].gsshsm.ToString();
            rootnode.ChildNodes.Item(16).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd"); ;
            rootnode.ChildNodes.Item(17).InnerText = jvP1.FxLrrDm;

            rootnode = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML");
            //发票挂失明细
            rootnode = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML/gsshsqbgmxVO");
            //生成申报明细XML
            //循环判定数量
            for (int i = 1; i <= lst1_fpjx.Count - 1; i++)
            {
                // Clones the template detail element until there is one per lst1_fpjx item. Each
                // clone goes directly after the original, so with 3 items the loop runs twice and
                // three siblings follow one another. With an empty list, the single template
                // element is sent unfilled.
                rootnode.ParentNode.InsertAfter(rootnode.Clone(), rootnode);
            }
            //填充xml明细
            for (int i = 0; i < lst1_fpjx.Count; i++)
            {
                // Steps to the next sibling for every item after the first, which relies on the
                // clones sitting right after the original.
                if (i > 0) rootnode = rootnode.NextSibling;
                // Child 10 and any child past 12 keep the template's text. Child 4 takes fpzzhm
                // and child 5 takes fpqshm.
                rootnode.ChildNodes.Item(0).InnerText = lst1_fpjx[i].fplx.ToString();
                rootnode.ChildNodes.Item(1).InnerText = jvP1.FxSjgsdq;
                rootnode.ChildNodes.Item(2).InnerText = strlcUUID;
                rootnode.ChildNodes.Item(3).InnerText = lst1_fpjx[i].jxlx.ToString();
                rootnode.ChildNodes.Item(4).InnerText = lst1_fpjx[i].fpzzhm.ToString();
                rootnode.ChildNodes.Item(5).InnerText = lst1_fpjx[i].fpqshm.ToString();
                rootnode.ChildNodes.Item(6).InnerText = lst1_fpjx[i].fs.ToString();
                rootnode.ChildNodes.Item(7).InnerText = lst1_fpjx[i].bglx.ToString();
                rootnode.ChildNodes.Item(8).InnerText = lst1_fpjx[i].fpDm.ToString();
                rootnode.ChildNodes.Item(9).InnerText = strRequestID;
                rootnode.ChildNodes.Item(11).InnerText = lst1_fpjx[i].dsrq.ToString();
                rootnode.ChildNodes.Item(12).InnerText = jvP1.FxLrrDm;
            }
            string xmlStr = SB_CompressStr.Compress(xmlDocument.InnerXml);
            SxResult sr = new SxSoapClient().Submit_Request("SJJZ.FP.XJFPGSHSNSRSQYWJK.Commom", xmlStr);
            return xmlDocument.InnerXml;
        }
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            decimal jeheji = new decimal(0.0);
            string qshm = string.Empty;
            string zzhm = string.Empty;
            string minhm = string.Empty;
            string maxhm = string.Empty;
            int qhm = 0;
            int zcc = 0;
            // Only edits in column 6 or 7 of rows 4 through RowCount-7 are checked; with 20 rows,
            // that is rows 4 to 13.
            if (e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 7 && (e.Column == 6 || e.Column == 7))
            {
                if (fp_jy(e.Row, e.Column) == "0")
                {
                    return;
                }
            }

        }
        //发票份数校验
        public string fp_jy(int row, int column)
        {
            // Returns "1" and writes the end number into column 8 only when all three tests pass:
            // the count in column 6 is positive, the start in column 7 is not below column 9, and
            // start + count - 1 does not pass column 10. Otherwise it warns and returns "0" with
            // column 8 untouched.
            decimal fs = new decimal(0.0);
            string qshm = string.Empty;
            string zzhm = string.Empty;
            string minhm = string.Empty;
            string maxhm = string.Empty;
            int qhm = 0;
            int zcc = 0;
            string jy = "0";
            // The count is always read from column 6, so an edit to column 7 rechecks it as well.
            fs = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[row, 6].Text);
            if (fs <= 0)
            {
                MessageEx.ShowWarnMsg("份数不能为空或小于等于0，请重新填写！");
                return jy;
            }
            qshm = fpSpread1.ActiveSheet.Cells[row, 7].Text;
            minhm = fpSpread1.ActiveSheet.Cells[row, 9].Text;
            maxhm = fpSpread1.ActiveSheet.Cells[row, 10].Text;
            // The start is compared with column 9, and later the end with column 10, as numbers,
            // so leading zeros play no part.
            if (TS_DataConvert.GetDecimalFromCellText(qshm) < TS_DataConvert.GetDecimalFromCellText(minhm))
            {
                MessageEx.ShowWarnMsg("起始号码填写有误，请重新填写！");
                return jy;
            }
            qhm = qshm.Length;
            // The end is computed as a number, so leading zeros drop out: a start of "00012300"
            // with a count of 50 gives "12349".
            zzhm = (TS_DataConvert.GetDecimalFromCellText(qshm) + fs - 1).ToString();
            if (TS_DataConvert.GetDecimalFromCellText(zzhm) > TS_DataConvert.GetDecimalFromCellText(maxhm))
            {
                MessageEx.ShowWarnMsg("填写份数或者起始号有误，请重新填写！");
                return jy;
            }
            // zcc is the start's length minus the end's length (8 - 5 = 3 in that example), so
            // "000" is prepended to give "00012349". Differences of 1 to 10 are padded. Any other
            // nonzero value, such as -1 when a start of "999" with count 2 gives "1000", leaves
            // the text as it is.
            zcc = qhm - zzhm.Length;
            jy = "1";
            if (zcc != 0)
            {
                if (zcc == 1)
                {
                    zzhm = "0" + zzhm;
                }
                else if (zcc == 2)
                {
                    zzhm = "00" + zzhm;
                }
                else if (zcc == 3)
                {
                    zzhm = "000" + zzhm;
                }
                else if (zcc == 4)
                {
                    zzhm = "0000" + zzhm;
                }

                else if (zcc == 5)
                {
                    zzhm = "00000" + zzhm;
                }

                else if (zcc == 6)
                {
                    zzhm = "000000" + zzhm;
                }
                else if (zcc == 7)
                {
                    zzhm = "0000000" + zzhm;
                }
                else if (zcc == 8)
                {
                    zzhm = "00000000" + zzhm;
                }
                else if (zcc == 9)
                {
                    zzhm = "000000000" + zzhm;
                }
                else if (zcc == 10)
                {
                    zzhm = "0000000000" + zzhm;
                }
                fpSpread1.ActiveSheet.Cells[row, 8].Text = zzhm;
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[row, 8].Text = zzhm;
            }
            return jy;
        }
    }
}
