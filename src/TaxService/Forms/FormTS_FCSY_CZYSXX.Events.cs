/*
 * Handles the edit events of a form that lists a property's taxable records in fpSpread1 and edits
 * one of them in fpSpread2, along with up to four relief rows in rows 7 to 10. In "mod" or "bg"
 * mode, clicking column 0 of a list row marks that row, copies its fields into fpSpread2 and loads
 * its active relief records. pubLx holds the mode: New sets it to "add" and Change sets it to
 * "bg". Relief codes are picked through a dialog and typed "01" or "02" against a code list read
 * from an XML file. Delete asks a remote service whether the record has filings, submits an XML
 * delete request built from fpSpread2, and on success removes the local records and reloads the
 * list. The record uuid travels in column 11 of the list and in cell [1,6] of fpSpread2, which
 * ties these steps together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

using System.Xml;
using System.IO;

using Pelbevio.eTax.TaxService.BLL;

using Pelbevio.eTax.TaxService.ClassLib;
using TS_CXS_YSJMXZXX = Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class FormTS_FCSY_CZYSXX : Form
    {
        /// <summary>
        /// Only clicks on column 0 of rows 1 and below count; row 0 is left out by the bounds
        /// check. Every such click locks and greys cell [4,2] and gives its text the same colour as
        /// its background, which hides the value. This undoes the unlock made by button1_Click,
        /// while pubLx keeps its value.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Column == 0)
            {
                if (e.Row >= 1 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
                {
                    fpSpread2.ActiveSheet.Cells[4, 2].Locked = true;
                    fpSpread2.ActiveSheet.Cells[4, 2].BackColor = Color.FromArgb(238, 238, 238);
                    fpSpread2.ActiveSheet.Cells[4, 2].ForeColor = Color.FromArgb(238, 238, 238);
                    fpSpread2.ActiveSheet.Cells[4, 0].ForeColor = Color.FromArgb(220, 236, 253);

                    string YSUUID = "";
                    // In any other mode, such as "add" set by button_new_Click, the click only
                    // restyles cells and loads nothing.
                    if (pubLx == "mod" || pubLx == "bg")
                    {
                        // Column 0 is a single-selection flag. Every row is reset to "0" and only
                        // the clicked row is set to "1", and button_del_Click later finds the
                        // record to delete by the first "1".
                        for (int i = 1; i < fpSpread1.ActiveSheet.RowCount; i++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, 0].Value = "0";
                        }
                        fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = "1";
                        // Copies the row into the editing header at fixed cells. For example, list
                        // column 5 goes to [3,2] and column 6 to [3,4], and these two cells later
                        // supply the period start and end used by the relief rows.
                        fpSpread2.ActiveSheet.Cells[0, 2].Text = fpSpread1.ActiveSheet.Cells[e.Row, 1].Text;
                        fpSpread2.ActiveSheet.Cells[0, 4].Text = fpSpread1.ActiveSheet.Cells[e.Row, 2].Text;
                        fpSpread2.ActiveSheet.Cells[1, 2].Text = fpSpread1.ActiveSheet.Cells[e.Row, 3].Text;
                        fpSpread2.ActiveSheet.Cells[1, 4].Text = fpSpread1.ActiveSheet.Cells[e.Row, 4].Text;
                        fpSpread2.ActiveSheet.Cells[2, 2].Text = fpSpread1.ActiveSheet.Cells[e.Row, 7].Text;
                        fpSpread2.ActiveSheet.Cells[2, 4].Text = fpSpread1.ActiveSheet.Cells[e.Row, 8].Text;
                        fpSpread2.ActiveSheet.Cells[3, 2].Text = fpSpread1.ActiveSheet.Cells[e.Row, 5].Text;
                        fpSpread2.ActiveSheet.Cells[3, 4].Text = fpSpread1.ActiveSheet.Cells[e.Row, 6].Text;
                        fpSpread2.ActiveSheet.Cells[4, 4].Text = fpSpread1.ActiveSheet.Cells[e.Row, 9].Text;
                        fpSpread2.ActiveSheet.Cells[1, 6].Text = fpSpread1.ActiveSheet.Cells[e.Row, 11].Text;

                        // Column 11 is the record uuid. It is also kept in [1,6], which
                        // button1_Click checks before allowing a change.
                        YSUUID = fpSpread1.ActiveSheet.Cells[e.Row, 11].Text;

                        FarPoint.Win.Spread.Cell end = fpSpread2.ActiveSheet.Cells[4, 2];
                        // Throws when column 5 is empty or not a date. The hidden change-date cell
                        // gets the day before the period start, as yyyy-MM-dd. For example, a start
                        // on the first of a month gives the last day of the month before.
                        DateTime enddate = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[e.Row, 5].Text);
                        enddate = enddate.AddDays(-1);
                        end.Text = enddate.ToString("yyyy-MM-dd");

                        // Rows 7 to 10, columns 1 to 7, are the four relief slots. They are
                        // emptied first so that slots left from a record with more relief rows do
                        // not show under one with fewer.
                        for (int j = 1; j <= 4; j++)
                        {
                            fpSpread2.ActiveSheet.Cells[j + 6, 1].Text = "";
                            fpSpread2.ActiveSheet.Cells[j + 6, 2].Text = "";
                            fpSpread2.ActiveSheet.Cells[j + 6, 3].Text = "";
                            fpSpread2.ActiveSheet.Cells[j + 6, 4].Text = "";
                            fpSpread2.ActiveSheet.Cells[j + 6, 5].Text = "";
                            fpSpread2.ActiveSheet.Cells[j + 6, 6].Text = "";
                            fpSpread2.ActiveSheet.Cells[j + 6, 7].Text = "";
                        }
                        FarPoint.Win.Spread.SheetView ss = fpSpread2.Sheets[0];
                        // Reads the active relief rows (yxbz='Y') of this record, doubling any
                        // single quote in the uuid so the value stays one SQL string literal.
                        // Result row i goes to sheet row i + 7, so the first record fills row 7;
                        // an empty result leaves all slots blank.
                        IList<TS_CXS_YSJMXZXX> modellist = BLLInstance.CreateTS_CXS_YSJMXZXX().GetModelList("ysuuid='" + (YSUUID ?? "").Replace("'", "''") + "' and yxbz='Y'");
                        if (modellist.Count > 0)
                        {
                            for (int i = 0; i < modellist.Count; i++)
                            {
                                // Column 6 takes the relief row's own uuid and column 7 its type
                                // code; button_del_Click reads both back when it builds the
                                // request.
                                ss.Cells[i + 7, 1].Text = modellist[i].ssjmxz_dm.ToString();
                                ss.Cells[i + 7, 2].Text = modellist[i].jmszjsr.ToString();
                                ss.Cells[i + 7, 3].Text = modellist[i].yjmsje_1.ToString();
                                ss.Cells[i + 7, 4].Text = modellist[i].yxqq.ToString();
                                ss.Cells[i + 7, 5].Text = modellist[i].yxqz.ToString();
                                ss.Cells[i + 7, 6].Text = modellist[i].uuid.ToString();
                                ss.Cells[i + 7, 7].Text = modellist[i].jmzlx_dm.ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reacts only to clicks on the relief code column (column 1) of rows 7 to 10.
        /// </summary>
        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Column == 1 && (e.Row >= 7 && e.Row <= 10))
            {
                string sTemp = "";
                string enddate;
                // Works out the default end date before the picker opens. [3,4] plus "-01" goes
                // through get_rq with "xq", one day is subtracted, and the result goes through
                // get_rq with "bq". If the first get_rq result is not a date, Convert.ToDateTime
                // throws and no dialog is shown.
                enddate = fpSpread2.ActiveSheet.Cells[3, 4].Text + "-01";
                enddate = TS_BB_CodeToText.get_rq(enddate,"xq"); 

                DateTime enddate1 = Convert.ToDateTime(enddate);
                enddate1 = enddate1.AddDays(-1);
                enddate = enddate1.ToString("yyyy-MM-dd");
                enddate = TS_BB_CodeToText.get_rq(enddate, "bq");

                // The picker receives the list name "fcs_jmxzdm", the sheet and the clicked cell,
                // and ss.CodeName holds the choice once it returns OK.
                frmTS_BB_ComLstset ss = new frmTS_BB_ComLstset("fcs_jmxzdm", "1", fpSpread2, e.Row, e.Column);

                ss.Owner = this;
                if (ss.ShowDialog() == DialogResult.OK)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, e.Column].Text = ss.CodeName.Code.ToString().Trim();
                    // Get_xmlcode returns the codes as a quoted list such as "'A','B','-'", and
                    // the chosen code is looked up in it by plain substring search. A hit sets
                    // type "01" in column 7 and a miss sets "02".
                    sTemp = Get_xmlcode("fctdjmzlx");
                    if (sTemp.IndexOf(ss.CodeName.Code.ToString().Trim()) < 0)
                    {
                        fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "02";
                    }
                    else
                    {
                        fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "01";
                    }
                    // The relief period start becomes [3,2] plus "-01" and the end becomes the
                    // date worked out above; the amounts in columns 2 and 3 are left for the user.
                    fpSpread2.ActiveSheet.Cells[e.Row, 4].Text = fpSpread2.ActiveSheet.Cells[3, 2].Text + "-01";
                    fpSpread2.ActiveSheet.Cells[e.Row, 5].Text = enddate;
                }
                else
                {
                    // Cancelling clears columns 1 to 6, the uuid included. The type in column 7
                    // remains.
                    fpSpread2.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    fpSpread2.ActiveSheet.Cells[e.Row, 2].Text = "";
                    fpSpread2.ActiveSheet.Cells[e.Row, 3].Text = "";
                    fpSpread2.ActiveSheet.Cells[e.Row, 4].Text = "";
                    fpSpread2.ActiveSheet.Cells[e.Row, 5].Text = "";
                    fpSpread2.ActiveSheet.Cells[e.Row, 6].Text = "";
                }
            }
        }
        /// <summary>
        /// 根据导入的xml节点名读取xml文件返回code的集合然后再格式化pubFieldName
        /// </summary>
        /// <param name="inType"></param>
        /// <returns></returns>
        private string Get_xmlcode(string inType)
        {
            // Reads the XML file anew on every call and takes ChildNodes[1] of the document as the
            // list root, so the file needs exactly one node, such as an XML declaration, before
            // the root element. Each child whose trimmed Type attribute equals inType adds its
            // trimmed Code in single quotes followed by a comma, and "'-'" always closes the list.
            // No match gives just "'-'", and a child without a Type attribute makes the loop
            // throw.
            string pubFieldName = "";
            string sTemp;
            string strXmlFile = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst_Bc.xml");
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.Load(strXmlFile);
            foreach (System.Xml.XmlNode Node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (Node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    sTemp = Node.Attributes["Code"].Value.Trim();
                    pubFieldName += "'" + sTemp + "',";
                }
            }//组合字段名
            pubFieldName += "'-'";
            return pubFieldName;
        }

        /// <summary>
        /// Puts the form in "add" mode. The period cells [3,2] and [3,4] are unlocked and whitened,
        /// while [4,2] is locked, greyed and hidden as in fpSpread1_CellClick. All header and
        /// relief cells are cleared, and because that includes the uuid in [1,6], button1_Click
        /// then refuses to start a change. The selection flags in column 0 of fpSpread1 are not
        /// reset.
        /// </summary>
        private void button_new_Click(object sender, EventArgs e)
        {
            fpSpread2.ActiveSheet.Cells[3, 2].Locked = false;
            fpSpread2.ActiveSheet.Cells[3, 2].BackColor = Color.FromArgb(255, 255, 255);
            fpSpread2.ActiveSheet.Cells[3, 4].Locked = false;
            fpSpread2.ActiveSheet.Cells[3, 4].BackColor = Color.FromArgb(255, 255, 255);
            fpSpread2.ActiveSheet.Cells[4, 2].ForeColor = Color.FromArgb(238, 238, 238);
            fpSpread2.ActiveSheet.Cells[4, 0].ForeColor = Color.FromArgb(220, 236, 253);
            fpSpread2.ActiveSheet.Cells[4, 2].Locked = true;
            fpSpread2.ActiveSheet.Cells[4, 2].BackColor = Color.FromArgb(238, 238, 238);
            pubLx = "add";
            string startday = "";
            fpSpread2.Sheets[0].Cells[4, 2].Text = startday;
            fpSpread2.ActiveSheet.Cells[0, 2].Text = "";
            fpSpread2.ActiveSheet.Cells[0, 4].Text = "";
            fpSpread2.ActiveSheet.Cells[1, 2].Text = "";
            fpSpread2.ActiveSheet.Cells[1, 4].Text = "";
            fpSpread2.ActiveSheet.Cells[2, 2].Text = "";
            fpSpread2.ActiveSheet.Cells[2, 4].Text = "";
            fpSpread2.ActiveSheet.Cells[3, 2].Text = "";
            fpSpread2.ActiveSheet.Cells[3, 4].Text = "";
            fpSpread2.ActiveSheet.Cells[4, 4].Text = "";
            fpSpread2.ActiveSheet.Cells[1, 6].Text = "";
            for (int j = 1; j <= 4; j++)
            {
                fpSpread2.ActiveSheet.Cells[j + 6, 1].Text = "";
                fpSpread2.ActiveSheet.Cells[j + 6, 2].Text = "";
                fpSpread2.ActiveSheet.Cells[j + 6, 3].Text = "";
                fpSpread2.ActiveSheet.Cells[j + 6, 4].Text = "";
                fpSpread2.ActiveSheet.Cells[j + 6, 5].Text = "";
                fpSpread2.ActiveSheet.Cells[j + 6, 6].Text = "";
                fpSpread2.ActiveSheet.Cells[j + 6, 7].Text = "";
            }
        }
        /// <summary>
        /// 删除应税信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_del_Click(object sender, EventArgs e)
        {
            /*****************提取前台房源或应税参数*************************/
            string pubYsSyUUID = "";
            // The record to delete is the first list row flagged "1" in column 0. If no row is
            // flagged, the uuid stays empty and is used that way in the status query and the
            // request.
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Value.ToString() == "1")
                {
                    pubYsSyUUID = fpSpread1.ActiveSheet.Cells[i, 11].Text;
                    break;
                }
            }
            #region 适用税目明细数据整理
            //免税、减免税明细数据记录
            string MSJMSM = "";
            string JSDXZC1 = "";
            string JSDXZC2 = "";
            string JSDXZC3 = "";
            string tempmx = "";
            // Joins the non-empty relief codes of rows 7 to 10, each with a leading comma, then
            // drops the first comma. For example, codes "A" in row 7 and "C" in row 9 give ",A,C"
            // and then "A,C". An empty result means the record has no relief rows.
            MSJMSM = fpSpread2.ActiveSheet.Cells[7, 1].Text;
            if ((MSJMSM != "") && (MSJMSM != null))
            {
                tempmx += "," + MSJMSM;
            }
            JSDXZC1 = fpSpread2.ActiveSheet.Cells[8, 1].Text;
            if ((JSDXZC1 != "") && (JSDXZC1 != null))
            {
                tempmx += "," + JSDXZC1;
            }
            JSDXZC2 = fpSpread2.ActiveSheet.Cells[9, 1].Text;
            if ((JSDXZC2 != "") && (JSDXZC2 != null))
            {
                tempmx += "," + JSDXZC2;
            }
            JSDXZC3 = fpSpread2.ActiveSheet.Cells[10, 1].Text;
            if ((JSDXZC3 != "") && (JSDXZC3 != null))
            {
                tempmx += "," + JSDXZC3;
            }
            if ((tempmx != "") && (tempmx != null))
            {
                tempmx = tempmx.Substring(1);
            }
            #endregion
            //先查询是否有做申报信息
            string ysStatus = "";
            // The delete goes ahead only when the remote status is exactly "0". "error" means the
            // query failed, and any other value is treated as existing filings.
            ysStatus = get_fcyssyxxcx(pubYsSyUUID);
            if (ysStatus == "error")
            {
                MessageEx.ShowWarnMsg("应税使用信息查询失败，无法删除！");
                return;
            }
            else
            {
                if (ysStatus != "0")
                {
                    MessageEx.ShowWarnMsg("本条应税信息已有申报记录，不能删除");
                    return;
                }

            }
            #region 发送删除房产税从租计征税源明细业务报文
            // The request copy is written under the Temp_TS_SB folder of the start-up directory.
            string logPath = Application.StartupPath + @"\Temp_TS_SB";
            string docContent = string.Empty;
            // Any exception in this block ends the delete with a warning and no local change.
            // This includes a missing template, a missing node, or a Temp_TS_SB folder that does
            // not exist, since Save does not create it.
            try
            {
                System.Xml.XmlDocument doc1 = new XmlDocument();
                doc1.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\FCSY\\HXZG_SB_01714删除房产税从租计征税源明细业务报文.xml"));
                // The first czjzsymxbGrid child of the template is filled by child position, so
                // the order of its children in the template file must match the indexes used here.
                // For example, items 4 and 5 take the decimals parsed by GetDecimalFromCellText
                // from [0,2] and [0,4], and item 11 is fixed at "0.12".
                XmlNode ccjjtbNode2 = SBBW_XmlOpr.GetNodeByPath(doc1, "taxML/czjzsymxbGrid");
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(0).InnerText = pubYsSyUUID.ToString();//应税UUID
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(1).InnerText = pubFyxxuuid.ToString();//房源UUID           
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(2).InnerText = fpSpread2.ActiveSheet.Cells[2, 2].Text;// 开始日期
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(3).InnerText = fpSpread2.ActiveSheet.Cells[2, 4].Text;
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(4).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[0, 2].Text).ToString();//房产原值
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(5).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[0, 4].Text).ToString();
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(6).InnerText = fpSpread2.ActiveSheet.Cells[1, 2].Text;
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(7).InnerText = fpSpread2.ActiveSheet.Cells[1, 4].Text;
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(8).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[4, 4].Text).ToString();
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(9).InnerText = fpSpread2.ActiveSheet.Cells[3, 2].Text;
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(10).InnerText = fpSpread2.ActiveSheet.Cells[3, 4].Text;
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(11).InnerText = "0.12";//适用税率
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(16).InnerText = "Y";
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(17).InnerText = "1";

                // Item 19 carries the comma-joined code list built above, and item 20 the decimal
                // from [5,6].
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(19).InnerText = tempmx;//房产适用税目代码明细
                ccjjtbNode2.ChildNodes[0].ChildNodes.Item(20).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[5, 6].Text).ToString();
                if ((tempmx != "") && (tempmx != null))//房产税减免税明细
                {
                    // Relief rows go into the fcsjmxxGrid children, with tempi counting the rows
                    // written so far. A filled row 7 uses the first child. Each later filled row
                    // clones and appends the first child only when tempi is at least 1; otherwise
                    // it writes into the first child itself, so with a one-child template, rows 8
                    // and 10 alone give two children. Every relief child takes its period from
                    // [3,2] and [3,4], not from the row's columns 4 and 5.
                    XmlNode ccjjtbNode1 = SBBW_XmlOpr.GetNodeByPath(doc1, "taxML/czjzsymxbGrid/czjzsymxbGridlb/fcsjmxxGrid");
                    string tempYJMZLX = "";
                    string tempDXZCLX1 = "";
                    string tempDXZCLX2 = "";
                    string tempDXZCLX3 = "";
                    int tempi = 0;
                    tempYJMZLX = fpSpread2.ActiveSheet.Cells[7, 1].Text;//免税、减免税明细
                    if ((tempYJMZLX != "") && (tempYJMZLX != null))
                    {
                        // Item 0 takes the relief row's uuid from column 6 and item 16 its type
                        // from column 7. Unlike for rows 8 to 10, item 2 is not set here, so it
                        // keeps the template's text.
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[7, 6].Text;
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(1).InnerText = pubYsSyUUID.ToString();
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(3).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[7, 3].Text).ToString();//yjmsje_1
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(5).InnerText = tempYJMZLX;//一级减免性质
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(8).InnerText = fpSpread2.ActiveSheet.Cells[3, 2].Text;//yxqq
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(9).InnerText = fpSpread2.ActiveSheet.Cells[3, 4].Text;//yxqz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(10).InnerText = "Y";//yxbz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(13).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[7, 2].Text).ToString();//jmszjsr
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(16).InnerText = fpSpread2.ActiveSheet.Cells[7, 7].Text;//jmzlx
                        tempi++;
                    }
                    tempDXZCLX1 = fpSpread2.ActiveSheet.Cells[8, 1].Text;
                    if ((tempDXZCLX1 != "") && (tempDXZCLX1 != null))
                    {
                        if (tempi >= 1)
                        {
                            // The clone copies the first child as already filled, so any item not
                            // overwritten below keeps the first row's value.
                            ccjjtbNode1.AppendChild(ccjjtbNode1.ChildNodes.Item(0).Clone());
                        }
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[8, 6].Text;//sssmuuid
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(1).InnerText = pubYsSyUUID.ToString();//ysuuid
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(2).InnerText = "0";//bssbz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(3).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[8, 3].Text).ToString();//yjmsje_1
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(5).InnerText = tempDXZCLX1;//xsmdm
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(8).InnerText = fpSpread2.ActiveSheet.Cells[3, 2].Text;//yxqq
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(9).InnerText = fpSpread2.ActiveSheet.Cells[3, 4].Text;//yxqz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(10).InnerText = "Y";//yxbz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(13).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[8, 2].Text).ToString();//jmszjsr
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(16).InnerText = fpSpread2.ActiveSheet.Cells[8, 7].Text;//jmzlx
                        tempi++;
                    }
                    tempDXZCLX2 = fpSpread2.ActiveSheet.Cells[9, 1].Text;
                    if ((tempDXZCLX2 != "") && (tempDXZCLX2 != null))
                    {
                        if (tempi >= 1)
                        {
                            ccjjtbNode1.AppendChild(ccjjtbNode1.ChildNodes.Item(0).Clone());
                        }
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[9, 6].Text;//sssmuuid
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(1).InnerText = pubYsSyUUID.ToString();//ysuuid
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(2).InnerText = "0";//bssbz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(3).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[9, 3].Text).ToString();//yjmsje_1
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(5).InnerText = tempDXZCLX2;//xsmdm
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(8).InnerText = fpSpread2.ActiveSheet.Cells[3, 2].Text;//yxqq
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(9).InnerText = fpSpread2.ActiveSheet.Cells[3, 4].Text;//yxqz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(10).InnerText = "Y";//yxbz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(13).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[9, 2].Text).ToString();//jmszjsr
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(16).InnerText = fpSpread2.ActiveSheet.Cells[9, 7].Text;//jmzlx
                        tempi++;
                    }
                    tempDXZCLX3 = fpSpread2.ActiveSheet.Cells[10, 1].Text;
                    if ((tempDXZCLX3 != "") && (tempDXZCLX3 != null))
                    {
                        if (tempi >= 1)
                        {
                            ccjjtbNode1.AppendChild(ccjjtbNode1.ChildNodes.Item(0).Clone());
                        }
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[10, 6].Text;//sssmuuid
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(1).InnerText = pubYsSyUUID.ToString();//ysuuid
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(2).InnerText = "0";//bssbz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(3).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[10, 3].Text).ToString();//yjmsje_1
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(5).InnerText = tempDXZCLX3;//xsmdm
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(8).InnerText = fpSpread2.ActiveSheet.Cells[3, 2].Text;//yxqq
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(9).InnerText = fpSpread2.ActiveSheet.Cells[3, 4].Text;//yxqz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(10).InnerText = "Y";//yxbz
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(13).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[10, 2].Text).ToString();//jmszjsr
                        ccjjtbNode1.ChildNodes[tempi].ChildNodes.Item(16).InnerText = fpSpread2.ActiveSheet.Cells[10, 7].Text;//jmzlx
                        tempi++;
                    }
                }
                else
                {
                    XmlNode ccjjtbNode1 = SBBW_XmlOpr.GetNodeByPath(doc1, "taxML/czjzsymxbGrid/czjzsymxbGridlb/fcsjmxxGrid");
                    // With no relief rows, the template's first relief child is removed, so the
                    // request carries no relief entry from the template.
                    ccjjtbNode1.RemoveChild(ccjjtbNode1.ChildNodes.Item(0));
                }
                string ss1 = doc1.InnerXml;
                // The file name is built from the season start and end, the taxpayer number and
                // the form name. Each delete in the same season therefore overwrites the previous
                // request file.
                string filePath = logPath + @"\request_" + Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonStartString + "_" + Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonEndString + "_" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH + "_" + "TS_FCSY_CZYSXX" + ".xml";
                doc1.Save(filePath);
                System.Xml.XmlDocument docres = new System.Xml.XmlDocument();

                DsSoap webInterface = new DsSoap();
                // ss1 was read after every edit, so the text sent, compressed, matches the saved
                // file. Local data is touched only when the reply flag is true.
                DsResult dsr2 = webInterface.Submit_Request("SJJZ.SB.DELETEFCSCZJZSYMX.Submit", SB_CompressStr.Compress(ss1));


                if (dsr2.Flag)
                {
                    // On success the record and all its relief rows are deleted locally by uuid,
                    // and the editor is cleared. LoadInfo then reloads the list for the current
                    // property uuid in pubFyxxuuid.
                    BLLInstance.CreateTS_CXS_CZJZSYMXB().Delete(pubYsSyUUID);//删除应税信息
                    BLLInstance.CreateTS_CXS_YSJMXZXX().Delete_ysuuid(pubYsSyUUID);//删除应税明细
                    fpSpread2.ActiveSheet.Cells[0, 2].Text = "";
                    fpSpread2.ActiveSheet.Cells[0, 4].Text = "";
                    fpSpread2.ActiveSheet.Cells[1, 2].Text = "";
                    fpSpread2.ActiveSheet.Cells[1, 4].Text = "";
                    fpSpread2.ActiveSheet.Cells[2, 2].Text = "";
                    fpSpread2.ActiveSheet.Cells[2, 4].Text = "";
                    fpSpread2.ActiveSheet.Cells[3, 2].Text = "";
                    fpSpread2.ActiveSheet.Cells[3, 4].Text = "";
                    fpSpread2.ActiveSheet.Cells[4, 4].Text = "";
                    fpSpread2.ActiveSheet.Cells[1, 6].Text = "";
                    for (int i = 1; i <= 4; i++)
                    {
                        fpSpread2.ActiveSheet.Cells[i + 6, 1].Text = "";
                        fpSpread2.ActiveSheet.Cells[i + 6, 2].Text = "";
                        fpSpread2.ActiveSheet.Cells[i + 6, 3].Text = "";
                        fpSpread2.ActiveSheet.Cells[i + 6, 4].Text = "";
                        fpSpread2.ActiveSheet.Cells[i + 6, 5].Text = "";
                        fpSpread2.ActiveSheet.Cells[i + 6, 6].Text = "";
                        fpSpread2.ActiveSheet.Cells[i + 6, 7].Text = "";
                    }
                    MessageEx.ShowOkMsg("应税信息删除成功");
                    this.LoadInfo(pubFyxxuuid);
                }
                else
                {
                    // When the flag is false, nothing local changes.
                    MessageEx.ShowWarnMsg("房源应税信息删除失败。" + "\r\n" + "\r\n"  + "请检查网络是否畅通。-jssq");
                }

            }
            catch (System.Exception ex)
            {
                MessageEx.ShowWarnMsg("房源应税信息删除异常！" + " 错误信息：" + ex.Message);
                Log.Error("删除房产税从租计征税源明细异常", ex);
                return;
            }
            #endregion
        }


        /// <summary>
        /// When the period start [3,2] or end [3,4] is edited, the new text is copied into column 4
        /// or column 5 of every relief row whose code is not blank. This keeps relief periods in
        /// step with the record period, and rows without a code are skipped.
        /// </summary>
        private void fpSpread2_Change(object sender, ChangeEventArgs e)
        {
            if ((e.Column == 2 || e.Column == 4) && e.Row == 3)
            {
                string tempzlx = "";
                for (int i = 0; i < 4; i++)
                {
                    tempzlx = fpSpread2.ActiveSheet.Cells[i + 7, 1].Text;
                    if ((tempzlx.Trim() != "") && (tempzlx != null))
                    {
                        if (e.Column == 2)
                        {
                            fpSpread2.ActiveSheet.Cells[i + 7, 4].Text = fpSpread2.ActiveSheet.Cells[e.Row, 2].Text;
                        }
                        else
                        {
                            fpSpread2.ActiveSheet.Cells[i + 7, 5].Text = fpSpread2.ActiveSheet.Cells[e.Row, 4].Text;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 根据ysuuid查询税大端应税使用信息办理状态
        /// </summary>
        /// <param name="YSUUID"></param>
        /// <returns></returns>
        private string get_fcyssyxxcx(string YSUUID)
        {
            // Returns the text of the reply's first ysState element. It returns "error" when the
            // template cannot be loaded, the request flag is false, the reply is not XML, or the
            // reply has no ysState element, in which case Item(0) is null and the throw lands in
            // the outer catch. The caller treats only "0" as no filings and, on "error", shows its
            // own warning after any shown here.
            string ysState = "error";
            try
            {
                System.Xml.XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_SB_FCSSYZT.xml"));
                XmlNode ccjjtbNodee = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                // The first child under taxML in the template receives the uuid.
                ccjjtbNodee.ChildNodes.Item(0).InnerText = YSUUID;//uuid
                string docContentt = doc.InnerXml;
                DsResult dsr1 = new DsSoap().Submit_Request("SJJZ.SB.QUERYFCSYSSYZT.Commom", SB_CompressStr.Compress(docContentt));
                if (dsr1.Flag)
                {
                    string replyCode = string.Empty;
                    string replyDesc = string.Empty;
                    try
                    {
                        // The reply replaces the request inside the same XmlDocument.
                        doc.LoadXml(dsr1.Value);
                    }
                    catch (System.Exception ex)
                    {
                        MessageEx.ShowWarnMsg("提取应税使用信息数据失败" + " 错误信息：" + "局端返回报文格式错误！");
                        Log.Error("加载应税使用信息返回报文异常", ex);
                        return ysState;
                    }
                    ysState = doc.GetElementsByTagName("ysState").Item(0).InnerText.ToString();
                }
                else
                {
                    return ysState;
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("提取应税使用信息数据异常！ ");
                return ysState;
            }

            return ysState;
        }
        /// <summary>
        /// 变更应税信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {

            // A change needs a loaded record. The uuid cell [1,6] is filled by fpSpread1_CellClick
            // and cleared by button_new_Click and after a successful delete.
            if ((fpSpread2.ActiveSheet.Cells[1, 6].Text == "") || (fpSpread2.ActiveSheet.Cells[1, 6].Text == null))
            {
                MessageEx.ShowWarnMsg("没有选择有效的应税信息进行变更！如没有，请先录入或者选择已有的应税信息！");
                return;
            }
            // In "bg" mode [4,2] becomes editable and visible again, prefilled with the period
            // start from [3,2] in place of the day-before date set when the row was picked. A
            // later click on fpSpread1 locks and hides it again.
            pubLx = "bg";
            fpSpread2.ActiveSheet.Cells[4, 2].Locked = false;
            fpSpread2.ActiveSheet.Cells[4, 2].BackColor = Color.FromArgb(255, 255, 255);
            fpSpread2.ActiveSheet.Cells[4, 2].Text = fpSpread2.ActiveSheet.Cells[3, 2].Text.ToString();
            fpSpread2.ActiveSheet.Cells[4, 2].ForeColor = Color.FromArgb(0, 0, 0);
            fpSpread2.ActiveSheet.Cells[4, 0].ForeColor = Color.FromArgb(0, 0, 0);
        }

    }
}
