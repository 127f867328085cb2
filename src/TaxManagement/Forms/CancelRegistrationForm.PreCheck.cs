/*
 * Runs the pre-check step of the cancellation form. toolStripButton1_Click validates the applicant
 * cells on fpSpread1, then calls GetBwData_HXZG_DJ_00859 and GetBwData_HXZG_DJ_00857, and stops at
 * the first non-empty message either one returns. It then stores the sheet as one SW_SX_ZXDJ_SQB
 * in ApplicationList and reads FlowCount, CheckCount and DutyCount after TallyCheckCounts. From
 * three Y/N flags it either rejects, loads the notice template SSSX_ZXDJ_SWTZS.xml, loads the
 * pledge template SSSX_ZXDJ_CNS.xml, or enables tsbSave, and either template lists CnRecords as
 * numbered detail rows. GetBwData_HXZG_DJ_00857 sends a compressed XML query built from a bundled
 * template and refills ExtraItems with the matching rows of the reply, while the two radio button
 * click handlers reload either template into the same sheet with header text only.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class CancelRegistrationForm : Form
    {
        /// <summary>
        /// Pre-check handler. Every exit path closes the wait form. toolStripButton1 is disabled
        /// only when the try block runs to its end without an early return, so a rejected, invalid
        /// or failed check leaves the button usable for another attempt.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string ycgy, ycrm, BGNR;
            string cnsxx;
            int basj;

            // If creating the wait form throws, the catch calls CloseWaitForm and the check
            // carries on regardless.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }

            Sys_Comp nsrjbxx = PublicInfo.Sys_Comp;

            try
            {
                // Commits any cell still in edit mode so the Text reads below see the value the
                // user typed last.
                fpSpread1.StopCellEditing();
                // Required cells are checked in sheet order: [2,1], [2,4], [3,1], [3,4], then
                // [4,1]. The first empty one gets a warning, becomes the active cell, and ends the
                // handler.
                if (fpSpread1.ActiveSheet.Cells[2, 1].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[2, 1].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + "注销不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(2, 1);
                    WaitFormService.CloseWaitForm();
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[2, 4].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[2, 4].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + "纳税人经办人不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(2, 4);
                    WaitFormService.CloseWaitForm();
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[3, 1].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[3, 1].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + "经办人证件类型不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(3, 1);
                    WaitFormService.CloseWaitForm();
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[3, 4].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[3, 4].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + "经办人证件号码不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(3, 4);
                    WaitFormService.CloseWaitForm();
                    return;
                }
                // For document type code "201" the number in [3,4] must be exactly 18 characters
                // long. This test compares the cell Value with the code, whereas the required
                // check above looked at Text.
                if (fpSpread1.ActiveSheet.Cells[3, 1].Value.ToString() == "201" && fpSpread1.ActiveSheet.Cells[3, 4].Text.ToString().Length != 18)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + "经办人证件类型为身份证时必须为18位。");
                    fpSpread1.ActiveSheet.SetActiveCell(3, 4);
                    WaitFormService.CloseWaitForm();
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[4, 1].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[4, 1].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + "注销原因说明不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(4, 1);
                    WaitFormService.CloseWaitForm();
                    return;
                }


                // Each remote check returns an empty string when it passes and a message
                // otherwise. 00859 runs first, and 00857 runs only if 00859 passed.
                cnsxx = GetBwData_HXZG_DJ_00859();
                if (cnsxx != "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + cnsxx);
                    WaitFormService.CloseWaitForm();
                    return;
                }
                cnsxx = GetBwData_HXZG_DJ_00857();
                if (cnsxx != "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + cnsxx);
                    WaitFormService.CloseWaitForm();
                    return;
                }
                // ApplicationList is replaced rather than appended to, so after this it holds
                // exactly one application built from the current sheet.
                ApplicationList = new List<SW_SX_ZXDJ_SQB>();
                SW_SX_ZXDJ_SQB my_sqb = new SW_SX_ZXDJ_SQB();

                // Cells [1,1] and [1,4] are copied unchecked. The reason cell [2,1] goes through
                // TS_SX_CodeToText.TS_DM_ZXYY and the document type cell [3,1] through
                // TS_SX_TextToCode.TS_DM_SFZJLX.
                my_sqb = new SW_SX_ZXDJ_SQB
                {
                    nsrsbh = fpSpread1.ActiveSheet.Cells[1, 1].Text,
                    nsrmc = fpSpread1.ActiveSheet.Cells[1, 4].Text,
                    zxyydm = TS_SX_CodeToText.TS_DM_ZXYY(fpSpread1.ActiveSheet.Cells[2, 1].Text.ToString()),
                    jbr = fpSpread1.ActiveSheet.Cells[2, 4].Text,
                    jbrzjlx = TS_SX_TextToCode.TS_DM_SFZJLX(fpSpread1.ActiveSheet.Cells[3, 1].Text.ToString()),
                    jbrzjhm = fpSpread1.ActiveSheet.Cells[3, 4].Text,
                    zxyysm = fpSpread1.ActiveSheet.Cells[4, 1].Text
                };
                ApplicationList.Add(my_sqb);
                // Lets the UI process pending messages before the counting step runs.
                Application.DoEvents();            

                // FlowCount, CheckCount and DutyCount are read right after this call, so it must
                // stay ahead of the flag logic.
                TallyCheckCounts();

                // ycgy is Y while FlowCount is below 5, that is 0 to 4. ycrm is Y only when
                // CheckCount is 0, and BGNR is Y only when DutyCount is 0.
                if (FlowCount < 5)
                {
                    ycgy = "Y";
                }
                else
                {
                    ycgy = "N";
                }
                if (CheckCount == 0)
                {
                    ycrm = "Y";
                }
                else
                {
                    ycrm = "N";
                }
                if (DutyCount == 0)
                {
                    BGNR = "Y";
                }
                else
                {
                    BGNR = "N";
                }
                // Order matters here. The N/Y/Y case is handled before the broader "ycgy N or ycrm
                // N" test below, which would otherwise catch it and show the notice instead of
                // rejecting.
                if (ycgy == "N" && ycrm == "Y" && BGNR == "Y")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + "纳税人没有即办资格，不予受理,请到“注销税务登记（一般类）”中办理。");
                    WaitFormService.CloseWaitForm();
                    return;
                }
                // Reached for every remaining combination with ycgy or ycrm set to N, for example
                // Y/N/Y or N/N/N. The notice template is loaded and filled with the pending items.
                if (ycgy == "N" || ycrm == "N")//“没有即办资格”
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + "纳税人没有即办资格！");
                    // Only tsb_Addline is switched on in this branch; tsb_Deleteline keeps
                    // whatever state it already had.
                    tsb_Addline.Enabled = true;

                    string path = System.Windows.Forms.Application.StartupPath + @"\TaxManagement\BBBY\ZXDJ";
                    string filePath1 = Path.Combine(path, "SSSX_ZXDJ_SWTZS.xml");
                    fpSpread1.Open(filePath1);
                    // Header cells follow the template layout. Row 0 and the second-to-last row
                    // get the tax office name, row 2 gets authorityText, row 3 the taxpayer name
                    // and number, row 6 the notice text with today's date, and the last row
                    // today's date.
                    fpSpread1.ActiveSheet.Cells[0, 0].Text = nsrjbxx.FxZgswjMc;
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = authorityText;
                    fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称(纳税人识别号):" + nsrjbxx.NSRMC + "(" + nsrjbxx.NSRSBH + ")";
                    fpSpread1.ActiveSheet.Cells[6, 0].Text = "          通知内容：截至" + DateTime.Now.ToString("yyyy年MM月dd日") + "，你单位办理税务注销前尚有以下事项未办结：";
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 0].Text = nsrjbxx.FxZgswjMc;
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 0].Text = DateTime.Now.ToString("yyyy年MM月dd日");

                    #region 增加明细信息

                    // basj counts the detail rows written so far. Rows start at sheet row 8 and
                    // are numbered basj + 1, and records whose jkxmDm text is one character or
                    // shorter are skipped. AddLine_tzbg runs before each written record after the
                    // first. Example: jkxmDm lengths 10, 0, 12 write row 8 as item 1, skip the
                    // second record, then add a line and write row 9 as item 2.
                    basj = 0;
                    for (int i = 0; i < CnRecords.Count(); i++)
                    {
                        if (i > 0 && CnRecords[i].jkxmDm.ToString().Length > 1 && basj > 0)
                        {
                            AddLine_tzbg();
                        }

                        if (CnRecords[i].jkxmDm.ToString().Length > 1)
                        {
                            fpSpread1.ActiveSheet.Cells[basj + 8, 0].Text = (basj + 1).ToString();
                            fpSpread1.ActiveSheet.Cells[basj + 8, 1].Text = "【" + CnRecords[i].swjglx.ToString() + "】" + CnRecords[i].jkxmms.ToString();
                            fpSpread1.ActiveSheet.Cells[basj + 8, 4].Text = CnRecords[i].mxxx.ToString();
                            basj++;
                        }
                    }

                    #endregion
                }
                else if (ycgy == "Y" && ycrm == "Y" && BGNR == "N")
                {
                    // DialogResult.OK means the user agreed to pledge; any other result falls
                    // through to the notice branch below.
                    if (DialogResult.OK == MessageEx.ShowAskMsg("系统提示：您符合“承诺”容缺即办条件，请确认是否进行“承诺”即办注销？点击「确定」承诺操作。"))
                    {
                        tsb_Deleteline.Enabled = true;
                        string path = System.Windows.Forms.Application.StartupPath + @"\TaxManagement\BBBY\ZXDJ";
                        string filePath1 = Path.Combine(path, "SSSX_ZXDJ_CNS.xml");
                        // The pledge template has its own layout. Row 3 takes the tax office name
                        // and row 4 the acknowledgement with date, name and number. The last five
                        // rows, counted back from RowCount, hold the undertaking text, the two
                        // signature lines and the date.
                        fpSpread1.Open(filePath1);
                        fpSpread1.ActiveSheet.Cells[3, 0].Text = PublicInfo.Sys_Comp.FxZgswjMc + "：";
                        fpSpread1.ActiveSheet.Cells[4, 0].Text = "本人已知晓：截至" + DateTime.Now.ToString("yyyy年MM月dd日") + "，" + nsrjbxx.NSRMC + "(" + nsrjbxx.NSRSBH + ")在办理税务注销前尚有以下事项未办结。";
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 0].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 0].Text = "                             法定代表人签章: " + nsrjbxx.G3_fddbrxm;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 0].Text = @"                             财务负责人签章: " + nsrjbxx.G3_cwfzrxm;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 5, 0].Text = "将本人纳入D类管理以及相关部门的“联合惩戒”，同意由税务机关提请市场监督管理部门撤销" + nsrjbxx.NSRMC + "(" + nsrjbxx.NSRSBH + ")的注销登记。";

                        #region 增加明细信息

                        // Same detail logic as the notice branch, except that pledge rows start at
                        // sheet row 6 and extra rows come from AddLine_cns.
                        basj = 0;
                        for (int i = 0; i < CnRecords.Count(); i++)
                        {
                            if (i > 0 && CnRecords[i].jkxmDm.ToString().Length > 1 && basj > 0)
                            {
                                AddLine_cns();
                            }

                            if (CnRecords[i].jkxmDm.ToString().Length > 1)
                            {
                                fpSpread1.ActiveSheet.Cells[basj + 6, 0].Text = (basj + 1).ToString();
                                fpSpread1.ActiveSheet.Cells[basj + 6, 1].Text = "【" + CnRecords[i].swjglx.ToString() + "】" + CnRecords[i].jkxmms.ToString();
                                fpSpread1.ActiveSheet.Cells[basj + 6, 4].Text = CnRecords[i].mxxx.ToString();
                                basj++;
                            }
                        }

                        #endregion

                        tsb_Deleteline.Enabled = true;
                        // Runs after the detail loop, so RowCount - 6 is counted on the grown
                        // sheet. Column 1 of that row gets a date-time cell type whose default
                        // time is the current time.
                        FarPoint.Win.Spread.CellType.DateTimeCellType dtNewCell = new FarPoint.Win.Spread.CellType.DateTimeCellType();
                        dtNewCell.TimeDefault = DateTime.Now;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 6, 1].CellType = dtNewCell;
                    }
                    else
                    {
                        // Declining turns off row deletion, enables row adding, and shows the
                        // notice template filled exactly as in the no-qualification branch.
                        tsb_Deleteline.Enabled = false;
                        tsb_Addline.Enabled = true;
                        string path = System.Windows.Forms.Application.StartupPath + @"\TaxManagement\BBBY\ZXDJ";
                        string filePath1 = Path.Combine(path, "SSSX_ZXDJ_SWTZS.xml");
                        fpSpread1.Open(filePath1);
                        fpSpread1.ActiveSheet.Cells[0, 0].Text = nsrjbxx.FxZgswjMc;
                        fpSpread1.ActiveSheet.Cells[2, 0].Text = authorityText;
                        fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称(纳税人识别号):" + nsrjbxx.NSRMC + "(" + nsrjbxx.NSRSBH + ")";
                        fpSpread1.ActiveSheet.Cells[6, 0].Text = "          通知内容：截至" + DateTime.Now.ToString("yyyy年MM月dd日") + "，你单位办理税务注销前尚有以下事项未办结：";
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 0].Text = nsrjbxx.FxZgswjMc;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 0].Text = DateTime.Now.ToString("yyyy年MM月dd日");

                        #region 增加明细信息

                        // Detail rows again start at sheet row 8, and extra rows come from
                        // AddLine_tzbg, as in the notice branch above.
                        basj = 0;
                        for (int i = 0; i < CnRecords.Count(); i++)
                        {
                            if (i > 0 && CnRecords[i].jkxmDm.ToString().Length > 1 && basj > 0)
                            {
                                AddLine_tzbg();
                            }

                            if (CnRecords[i].jkxmDm.ToString().Length > 1)
                            {
                                fpSpread1.ActiveSheet.Cells[basj + 8, 0].Text = (basj + 1).ToString();
                                fpSpread1.ActiveSheet.Cells[basj + 8, 1].Text = "【" + CnRecords[i].swjglx.ToString() + "】" + CnRecords[i].jkxmms.ToString();
                                fpSpread1.ActiveSheet.Cells[basj + 8, 4].Text = CnRecords[i].mxxx.ToString();
                                basj++;
                            }
                        }

                        #endregion
                    }
                }
                else if (ycgy == "Y" && ycrm == "Y" && BGNR == "Y")
                {
                    // With all three flags Y no template is loaded. tsbSave is enabled and the
                    // user is told to use it.
                    tsbSave.Enabled = true;
                    MessageEx.ShowWarnMsg("您符合“简易注销条件”，请点击【简易注销】按钮，进行简易注销操作！");
                }
                            
                // Reached only after one of the branches above completes, so disabling
                // toolStripButton1 here blocks a second pre-check on the sheet just loaded.
                WaitFormService.CloseWaitForm();
                toolStripButton1.Enabled = false;
            }
            catch
            {
                // Any exception from validation, the remote checks or template filling ends up
                // here with a generic message, and the pre-check button stays enabled.
                MessageEx.ShowWarnMsg("系统提示：\r\n预检失败。");
                WaitFormService.CloseWaitForm();
            }
        }
  
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the pledge template when radioButton2 is checked and hides both line buttons.
        /// Row 4 keeps the literal name-and-number label instead of real taxpayer values. No detail
        /// rows are added, and the financial officer line reads cwfzrxm.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            string path = "";

            Sys_Comp nsrxx = PublicInfo.Sys_Comp;
            if (radioButton2.Checked)
            {
                tsb_Addline.Visible = false;
                tsb_Deleteline.Visible = false;

                path = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\ZXDJ", "SSSX_ZXDJ_CNS.xml");
                fpSpread1.Open(path);
                fpSpread1.ActiveSheet.Cells[3, 0].Text = nsrxx.FxZgswjMc + "：";
                fpSpread1.ActiveSheet.Cells[4, 0].Text = "本人已知晓：截至" + DateTime.Now.ToString("yyyy年MM月dd日") + "，纳税人名称(纳税人识别号)在办理税务注销前尚有以下事项未办结。";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 0].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 0].Text = "                             法定代表人签章: " + nsrxx.G3_fddbrxm;
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 0].Text = @"                             财务负责人签章: " + nsrxx.cwfzrxm;
            }
        }

        /// <summary>
        /// Reloads the notice template when radioButton1 is checked and hides both line buttons.
        /// Row 3 gets only the taxpayer number after its label, and the signature lines go to
        /// RowCount - 4 and RowCount - 3. No detail rows are added.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            string path = "";

            Sys_Comp nsrxx = PublicInfo.Sys_Comp;
            if (radioButton1.Checked)
            {
                tsb_Addline.Visible = false;
                tsb_Deleteline.Visible = false;
                path = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\ZXDJ", "SSSX_ZXDJ_SWTZS.xml");
                fpSpread1.Open(path);
                fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称(纳税人识别号):" + nsrxx.NSRSBH;
                fpSpread1.ActiveSheet.Cells[6, 0].Text = "          通知内容：截至" + DateTime.Now.ToString("yyyy年MM月dd日") + "，你单位办理税务注销前尚有以下事项未办结：";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 0].Text = nsrxx.FxZgswjMc;
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 0].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 0].Text = "                             法定代表人签章: " + nsrxx.G3_fddbrxm;
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 0].Text = @"                             财务负责人签章: " + nsrxx.cwfzrxm;
            }
        }

        #region 扣证查询

        /// <summary>
        /// 扣证校验(国地合并版本)
        /// </summary>
        public string GetBwData_HXZG_DJ_00857()
        {
            // Returns an empty string when the query succeeds and parses. It returns the server's
            // text when Flag is false, or a fixed retry message when something throws. The caller
            // treats any non-empty result as a failed check.
            string returnValue = "";
            try
            {
                string lcn_jkxmDm = "";
                string lcn_jkxmlxDm = "";
                string lcn_gyxx = "";
                string lcn_mxxx = "";
                string lcn_jkflbz = "";
                string lcn_gzsxbz = "";
                string lcn_cnsxbz = "";
                string lcn_jkjgdm = "";
                string sSWJGLX = "";

                // xh is raised for every DJJyzxwjsxGridlb element, whether it is kept or not.
                // Stored xh values therefore keep each row's position in the reply and can skip
                // numbers.
                int xh = 0;
                XmlDocument doc = new XmlDocument();
                // The request body comes from a template file under the application's startup
                // folder. The first child of its taxML root receives the G3_djxh value before
                // sending.
                string filePath1 = Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_HXZGDJ00857.xml");
                doc.Load(filePath1);

                XmlNode rootNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                rootNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();

                string sendXMLStr = doc.InnerXml;
                // The XML text is compressed with SB_CompressStr before Submit_Request sends it
                // under the given service name.
                sendXMLStr = SB_CompressStr.Compress(sendXMLStr);

                SxResult rtnData = new SxSoapClient().Submit_Request("SJJZ.DJ.CXJYZXJKXX.Commom", sendXMLStr);
                if (rtnData.Flag == true)
                {
                    try
                    {
                        // The reply is loaded into the same XmlDocument, replacing the request.
                        // ExtraItems is recreated only after this load succeeds, so a false Flag
                        // or an unreadable reply leaves the previous list in place.
                        doc.LoadXml(rtnData.Value);
                        XmlElement root = doc.DocumentElement;
                        ExtraItems = new List<SW_SX_ZXDJ_CNS>();
                        XmlNodeList Items = root.GetElementsByTagName("DJJyzxwjsxGridlb");
                        foreach (XmlNode node in Items)
                        {
                            xh++;
                            XmlNodeList gdslxDm = ((XmlElement)node).GetElementsByTagName("gdslxDm");
                            XmlNodeList jkxmDm = ((XmlElement)node).GetElementsByTagName("jkxmDm");
                            XmlNodeList jkxmlxDm = ((XmlElement)node).GetElementsByTagName("jkxmlxDm");
                            XmlNodeList gyxx = ((XmlElement)node).GetElementsByTagName("gyxx");
                            XmlNodeList mxxx = ((XmlElement)node).GetElementsByTagName("mxxx");
                            XmlNodeList jkflbz = ((XmlElement)node).GetElementsByTagName("jkflbz");
                            XmlNodeList gzsxbz = ((XmlElement)node).GetElementsByTagName("gzsxbz");
                            XmlNodeList cnsxbz = ((XmlElement)node).GetElementsByTagName("cnsxbz");
                            XmlNodeList jkjgDm = ((XmlElement)node).GetElementsByTagName("jkjgDm");
                            // XmlNodeList indexing returns null when a tag is absent, so the
                            // InnerText read throws and each catch stores an empty string instead.
                            // A reply row missing any of these tags still yields a record.
                            try
                            {
                                lcn_jkxmDm = jkxmDm[0].InnerText.ToString();
                            }
                            catch
                            {
                                lcn_jkxmDm = "";
                            }
                            try
                            {
                                lcn_jkxmlxDm = jkxmlxDm[0].InnerText.ToString();
                            }
                            catch
                            {
                                lcn_jkxmlxDm = "";
                            }
                            try
                            {
                                lcn_gyxx = gyxx[0].InnerText.ToString();
                            }
                            catch
                            {
                                lcn_gyxx = "";
                            }
                            try
                            {
                                lcn_mxxx = mxxx[0].InnerText.ToString();
                            }
                            catch
                            {
                                lcn_mxxx = "";
                            }
                            try
                            {
                                lcn_jkflbz = jkflbz[0].InnerText.ToString();
                            }
                            catch
                            {
                                lcn_jkflbz = "";
                            }
                            try
                            {
                                lcn_gzsxbz = gzsxbz[0].InnerText.ToString();
                            }
                            catch
                            {
                                lcn_gzsxbz = "";
                            }
                            try
                            {
                                lcn_cnsxbz = cnsxbz[0].InnerText.ToString();
                            }
                            catch
                            {
                                lcn_cnsxbz = "";
                            }
                            try
                            {
                                lcn_jkjgdm = jkjgDm[0].InnerText.ToString();
                            }
                            catch
                            {
                                lcn_jkjgdm = "";
                            }

                            SW_SX_ZXDJ_CNS info = new SW_SX_ZXDJ_CNS();
                            // A row is kept only when jkxmDm is one of these fifteen codes and
                            // jkjgDm is "2"; all other rows are dropped.
                            if ((lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKWJZWHX" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKFTLS" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKWTXYDZ" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKQTZT" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKWBJDBRW" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKWZXCKTS" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKDJ" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKTDZZSQS" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKSSPZJB" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKQYSDSQSSB" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKFYHZSB" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKWSB" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKFZJGSFZX" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKWBSCWBB" ||
                                lcn_jkxmDm == "SWZJ.HXZG.DJ.CHECKWZXSBDJ") && lcn_jkjgdm=="2")
                            {
                                // A gdslxDm of "1" gives the label 原国税 and any other value gives
                                // 原地税. This read has no catch of its own: a kept row without
                                // gdslxDm throws into the parse catch below, which ends the loop
                                // with ExtraItems holding only the rows kept before it.
                                if (gdslxDm[0].InnerText == "1")
                                {
                                    sSWJGLX = "原国税";
                                }
                                else
                                {
                                    sSWJGLX = "原地税";
                                }

                                // The gyxx text is stored under jkxmms, and bz is set to an empty
                                // string.
                                info = new SW_SX_ZXDJ_CNS
                                {
                                    xh = xh.ToString(),
                                    jkxmDm = lcn_jkxmDm,
                                    jkxmlxDm = lcn_jkxmlxDm,
                                    jkxmms = lcn_gyxx,
                                    mxxx = lcn_mxxx,
                                    jkflbz = lcn_jkflbz,
                                    gzsxbz = lcn_gzsxbz,
                                    cnsxbz = lcn_cnsxbz,
                                    jkjgdm = lcn_jkjgdm,
                                    swjglx = sSWJGLX,
                                    bz = ""
                                };
                                ExtraItems.Add(info);
                            }
                        }
                    }
                    catch
                    {
                        // Besides the message, a parse failure disables the add-line, delete-line
                        // and save buttons.
                        returnValue = "扣证校验结果解析失败，请重新预检！";
                        tsb_Addline.Enabled = false;
                        tsb_Deleteline.Enabled = false;
                        tsbSave.Enabled = false;
                    }
                }
                else
                {
                    // When Flag is false, the server's Value text is passed back as the message.
                    // If Value is null, ToString throws and the outer catch supplies the generic
                    // text instead.
                    returnValue = rtnData.Value.ToString();
                }
            }
            catch
            {
                // Covers a failed template load, request errors and the null Value case above.
                returnValue = "扣证校验失败，请重新预检！";
            }
            return returnValue;
        }
        #endregion
    }
}
